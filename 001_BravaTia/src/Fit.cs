/// <summary>
/// eNull is 0, and Option6 is 6 despite the blank line before it.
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
    Outer,
    Inner,
    Center,
    Far,
    Vertical,
    Horizontal,
    XAxis,
    YAxis,
    Left2,
    Right2,
    Top2,
    Horizontal2,
    Top,
    Bottom
}
