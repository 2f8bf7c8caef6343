/// <summary>
/// Three values: eNull 0, eHuong1 1, eHuong2 2; eNull is the default.
/// </summary>
public enum DirectionType
{
    eNull,
    eHuong1,
    eHuong2
}
