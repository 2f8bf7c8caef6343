/// <summary>
/// Twenty-nine members valued 0 to 28; eKhungbaoT is 18 here but 2 in DoorType, so values don't
/// carry across enums by name.
/// </summary>
public enum Fitting
{
    eNull,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    Option7,
    Option8,
    Option9,
    Option10,
    Option11,
    Option12,
    Option13,
    Option14,
    Option15,
    Option16,
    Option17,
    eKhungbaoT,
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
}
