/// <summary>
/// Two members: eMotmat is 0, the default, and eHaimat is 1.
/// </summary>
public enum Sided
{
    eMotmat,
    eHaimat
}
