/// <summary>
/// Four members valued 0 to 3; Option0 is the default.
/// </summary>
public enum HandleStyle
{
    Option0,
    Option1,
    Option2,
    Option3
}
