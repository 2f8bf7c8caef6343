/// <summary>
/// Thirty-three members valued 0 to 32 in order; Unset is 0, and the blank lines between groups do
/// not affect the numbering.
/// </summary>
public enum Profile
{
    Unset,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    Option7,

    Option8,

    Option9,
    Option10,
    Option11,
    Option12,

    Option13,
    Option14,

    Option15,
    Option16,

    Option17,
    Option18,
    Option19,

    Option20,
    Option21,
    Option22,
    Option23,

    Option24,
    Option25,
    Option26,

    Option27,
    Option28,

    Option29,
    Option30,
    Option31,
    Option32
}
