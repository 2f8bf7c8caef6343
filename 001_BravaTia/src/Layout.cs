/// <summary>
/// Six members, Option0 to Option5, valued 0 to 5 in order.
/// </summary>
public enum Layout
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
}
