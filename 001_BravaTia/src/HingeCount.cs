/// <summary>
/// Three members, Option0 to Option2, valued 0, 1 and 2.
/// </summary>
public enum HingeCount
{
    Option0,
    Option1,
    Option2
}
