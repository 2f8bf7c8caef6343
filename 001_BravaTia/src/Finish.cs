/// <summary>
/// Three members, Option0 to Option2, valued 0 to 2.
/// </summary>
public enum Finish
{
    Option0,
    Option1,
    Option2
}
