/// <summary>
/// Four members valued 0 to 3 in declaration order.
/// </summary>
public enum FrameSide
{
    Option0,        // 0
    Option1,        // 1
    Option2,        // 2
    Option3
}
