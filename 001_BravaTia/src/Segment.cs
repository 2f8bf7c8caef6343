/// <summary>
/// eDau_ is explicitly 0, then eCuoi_ 1, eCahai_ 2, eKhongchoncap 3.
/// </summary>
public enum Segment
{
    eDau_ = 0,
    eCuoi_,
    eCahai_,
    eKhongchoncap
}
