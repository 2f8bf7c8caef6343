/// <summary>
/// Option0 to Option6 are numbered 0 to 6 in order; Latch and eLA follow.
/// </summary>
public enum MullionStyle
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    Latch,
    eLA
}
