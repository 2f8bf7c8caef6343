/// <summary>
/// Thirty-seven members valued 0 to 36 in order; eKhungbaoN_ is 9 and eKhungbaoT 10 here, unlike
/// the same names in DoorType, which are 1 and 2.
/// </summary>
public enum PartCode
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    Option7,
    Option8,
    eKhungbaoN_,
    eKhungbaoT,
    Option11,
    Option12,
    Option13,
    Option14,
    Option15,
    Option16,
    Option17,
    Option18,
    Option19,
    Option20,
    Option21,
    Option22,
    Option23,
    Option24,
    Option25,
    Option26,
    Option27,
    Option28,
    Option29,
    Option30,
    Option31,
    Option32,
    Option33,
    Option34,
    Option35,
    Option36
}
