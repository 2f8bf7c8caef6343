/// <summary>
/// Values run 0 to 4. Casting any other int compiles but matches no member.
/// </summary>
public enum Accessory
{
    Option0,
    Option1,
    Option2,
    Bold,
    tong
}
