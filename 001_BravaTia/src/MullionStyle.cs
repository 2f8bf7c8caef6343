/// <summary>
/// Seven members numbered 0 to 6 in order.
/// </summary>
public enum MullionStyle
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6
}
