/*
 * Five members with None at 0, so default(RoundPanelState) is None.
 */
namespace 防盗编程器
{
    public enum RoundPanelState
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
    }
}
