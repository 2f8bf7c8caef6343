/// <summary>
/// Two values; Excel aliases Option0, so both equal 0.
/// </summary>
public enum Visibility
{
    Option0,
    Option1,
    Excel = Option0
}
