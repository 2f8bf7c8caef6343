/// <summary>
/// Eight values 0 to 7; eNull is 0, the default.
/// </summary>
public enum FrameLevel
{
    eNull,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    Option7
}
