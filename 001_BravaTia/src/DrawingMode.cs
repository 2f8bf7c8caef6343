/// <summary>
/// Three values 0 to 2; eBanveTk is 0, the default.
/// </summary>
public enum DrawingMode
{
    eBanveTk,
    eBanveLo,
    eCahai_,
}
