/// <summary>
/// Twelve members valued 0 to 11; Unset is 0, each new field's starting value.
/// </summary>
public enum Anchor
{
    Unset,
    eBentren,
    eBenduoi,
    eBentrai,
    eBenphai,
    eGiuatam,
    eTraitren,
    ePhaitren,
    ePhaiduoi,
    eTraiduoi,
    eGiuaduoi,
    eGiuatren
}
