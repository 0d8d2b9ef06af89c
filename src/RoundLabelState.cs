/*
 * Five members with None at 0, so default(RoundLabelState) is None.
 */
namespace 防盗编程器
{
    public enum RoundLabelState
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
    }
}
