/// <summary>
/// Six members, Option0 to Option5, valued 0 to 5.
/// </summary>
public enum GlassType
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5
}
