/// <summary>
/// Ten members valued 0 to 9, as the trailing comments show; eNull is 0 and so the value any new
/// field starts with.
/// </summary>
public enum CutPattern
{
    eNull,                  // 0 
    eCheo,                  // 1
    eCheoVuong,             // 2
    eVuong1,                // 3
    eVuong2,                // 4
    eVuong3,                // 5
    eCheotruotquay,         // 6
    eCheodungCheodung,      // 7
    eCheocheovuong,         // 8
    eCheovuongcheo          // 9
}
