/// <summary>
/// Seven values 0 to 6; FrameThickness aliases eKhungbaoN_, which is 1.
/// </summary>
public enum DoorType
{
    eNull,
    eKhungbaoN_,
    eKhungbaoT,
    eCanhcuaN,
    eCanhcuaT,
    eNepkinh,
    ePhaocua,
    FrameThickness = eKhungbaoN_
}
