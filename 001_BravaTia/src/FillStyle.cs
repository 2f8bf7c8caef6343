/// <summary>
/// Five members, 0 to 4, in declaration order.
/// </summary>
public enum FillStyle
{
    Option0,
    Option1,
    Option2,
    Option3,
    White
}
