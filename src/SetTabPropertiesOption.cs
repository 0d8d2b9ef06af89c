/*
 * Each option is a distinct power of two, so options can be OR-combined; None is zero.
 */
namespace 防盗编程器
{
    internal enum SetTabPropertiesOption
    {
        None = 0x00,
        UseAppThumbnailAlways = 0x01,
        UseAppThumbnailWhenActive = 0x02,
        UseAppPeekAlways = 0x04,
        UseAppPeekWhenActive = 0x08
    }
}
