/// <summary>
/// Three values 0 to 2; Leaf and Outer alias Option0, Filled Option1, Border Option2.
/// </summary>
public enum Category2
{
    Option0,
    Option1,
    Option2,
    Leaf = Option0,
    Outer = Option0,
    Filled = Option1,
    Border = Option2
}
