/// <summary>
/// eNull 0, Option1 1, Option2 2; eNull is the default.
/// </summary>
public enum Grade
{
    eNull,
    Option1,
    Option2
}
