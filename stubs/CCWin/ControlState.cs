// Replacement for the CCWin skin control library: the mouse states a skinned control can be in.
namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }
}
