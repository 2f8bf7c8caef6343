/// <summary>
/// Option0 to Option6 are numbered 0 to 6 in order. Latch is the glass that holds an inner frame
/// (its Companion), the state PlanEditor.InsertCounterpart sets; eLA follows as 8.
/// </summary>
public enum MullionStyle
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    Latch = Option2,
    eLA = 8
}
