/// <summary>
/// Seventeen values 0 to 16; eNull is 0, the default for new fields.
/// </summary>
public enum Joint
{
    eNull,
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
    Option16
}
