/// <summary>
/// Six values, 0 to 5, and Option0 is any new field's value; cuoiCung and banBanhXe name Option0
/// and Option1.
/// </summary>
public enum Orientation
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    cuoiCung = Option0,
    banBanhXe = Option1
}
