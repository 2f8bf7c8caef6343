/// <summary>
/// Unset 0, eTrong_ 1, Option2 2, eCahai_ 3; Unset is the default.
/// </summary>
public enum Slot
{
    Unset,
    eTrong_,
    Option2,
    eCahai_,
}
