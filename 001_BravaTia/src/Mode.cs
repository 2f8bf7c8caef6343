/// <summary>
/// Unset is 0, the value any new Mode field starts with, and means no axis. Option1 is the
/// horizontal axis and Option2 the vertical one; the last four names stand for these.
/// </summary>
public enum Mode
{
    Unset,
    Option1,
    Option2,
    None = Unset,
    None2 = Unset,
    Horizontal2 = Option1,
    Vertical = Option2
}
