/// <summary>
/// Six members, 0 to 5, and Option0 is any new field's value.
/// </summary>
public enum Orientation
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5
}
