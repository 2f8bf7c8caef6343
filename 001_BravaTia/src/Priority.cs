/// <summary>
/// Four members, 0 to 3, and Option0 is the default value.
/// </summary>
public enum Priority
{
    Option0,
    Option1,
    Option2,
    Option3
}
