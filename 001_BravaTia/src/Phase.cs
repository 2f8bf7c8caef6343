/// <summary>
/// Unset 0, Option1 1, Option2 2; Unset is the default.
/// </summary>
public enum Phase
{
    Unset,
    Option1,
    Option2,
}
