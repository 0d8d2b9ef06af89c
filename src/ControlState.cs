namespace 防盗编程器
{
    /// <summary>
    /// 鼠标状态
    /// </summary>
    public enum ControlState
    {
        Hover,
        Normal,
        Pressed
    }
}
