/// <summary>
/// Unset 0, Option1 1, Option2 2; new fields start as Unset.
/// </summary>
public enum Lock
{
    Unset,
    Option1,
    Option2,
}
