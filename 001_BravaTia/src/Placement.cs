/// <summary>
/// There is no null member, so a default Placement is eTrong_.
/// </summary>
public enum Placement
{
    eTrong_,
    eNgoai_
}
