/*
 * Same names and values as TaskbarProgressBarState, so a cast between them maps one-to-one.
 */
namespace 防盗编程器
{
    internal enum TaskbarProgressBarStatus
    {
        NoProgress = 0,
        Indeterminate = 0x1,
        Normal = 0x2,
        Error = 0x4,
        Paused = 0x8
    }

}
