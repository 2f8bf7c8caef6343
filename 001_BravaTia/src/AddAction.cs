/// <summary>
/// Four members valued 0 to 3 in declaration order; eThemHenhom is the default.
/// </summary>
public enum AddAction
{
    eThemHenhom,
    Option1,
    eThemCanhcua,
    Option3
}
