/// <summary>
/// Eight members valued 0 to 7; eChieurong is another name for eKichthuocNgang, value 0.
/// </summary>
public enum Dimension
{
    eKichthuocNgang,
    eKichthuocDung,
    eKichthuocCheo,
    eKichthuocgoc,
    eKichthuoc_duongtachkhung,
    eKichthuocCungtron,
    eKichthuocBankinh,
    eKichthuocDuongkinh,
    eChieurong = eKichthuocNgang
}
