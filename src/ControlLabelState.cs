/*
 * Three members, Hover, Normal and Pressed, with default values 0, 1 and 2.
 */
namespace 防盗编程器
{
    public enum ControlLabelState
    {
        Hover,
        Normal,
        Pressed
    }
}
