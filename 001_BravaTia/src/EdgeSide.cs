/// <summary>
/// eNull 0, eTrong_ 1, eNgoai_ 2; Placement gives these names different numbers.
/// </summary>
public enum EdgeSide
{
    eNull,
    eTrong_,
    eNgoai_
}
