/// <summary>
/// eNull comes last, so a default Placement is eTrong_.
/// </summary>
public enum Placement
{
    eTrong_,
    eNgoai_,
    eNull
}
