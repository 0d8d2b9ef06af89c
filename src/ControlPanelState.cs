/*
 * Same three members and values as ControlLabelState: Hover 0, Normal 1, Pressed 2.
 */
namespace 防盗编程器
{
    public enum ControlPanelState
    {
        Hover,
        Normal,
        Pressed
    }
}
