/// <summary>
/// Fifteen members, Option0 to Option14, valued 0 to 14 in order.
/// </summary>
public enum ColorCode
{
    Option0,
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
    Option14
}
