/// <summary>
/// Three members valued 0, 1 and 2; Option0 is the default.
/// </summary>
public enum CornerType
{
    Option0,
    Option1,
    Option2,
}
