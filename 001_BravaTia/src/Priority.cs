/// <summary>
/// Four values 0 to 3; Arc equals Convex (1) and Segment equals Concave (2).
/// </summary>
public enum Priority
{
    Option0,
    Option1,
    Option2,
    Option3,
    Line = Option0,
    Convex = Option1,
    Concave = Option2,
    Circle = Option3,
    Arc = Option1,
    Segment = Option2
}
