/// <summary>
/// Unset is 0, the value any new Mode field starts with.
/// </summary>
public enum Mode
{
    Unset,
    Option1,
    Option2,
    None,
    None2,
    Horizontal2,
    Vertical
}
