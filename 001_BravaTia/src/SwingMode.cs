/// <summary>
/// Two members: Option0 is 0, the default, and Option1 is 1.
/// </summary>
public enum SwingMode
{
    Option0,
    Option1,
}
