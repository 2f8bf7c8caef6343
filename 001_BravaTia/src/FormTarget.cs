/// <summary>
/// Three values 0 to 2; Hien is 2, and HideFormDelegate takes this type.
/// </summary>
public enum FormTarget
{
    Option0,
    Option1,
    Hien
}
