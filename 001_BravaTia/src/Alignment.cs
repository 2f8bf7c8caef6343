/// <summary>
/// Seven members, Option0 to Option6, valued 0 to 6; new fields start at Option0.
/// </summary>
public enum Alignment
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6
}
