/// <summary>
/// eNull is 0, and Option6 is 6 despite the blank line before it. Option1 is a horizontal bar and
/// Option2 a vertical one; the names after Bottom are other names for those two.
/// </summary>
public enum Fit
{
    eNull,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
  
    Option6,
    Center,
    Far,
    Top2,
    Top,
    Bottom,
    Horizontal = Option1,
    Horizontal2 = Option1,
    Left2 = Option1,
    YAxis = Option1,
    Outer = Option1,
    Vertical = Option2,
    Right2 = Option2,
    XAxis = Option2,
    Inner = Option2
}
