/// <summary>
/// Five members, Option0 to Option4, valued 0 to 4.
/// </summary>
public enum PanelStage
{
    Option0,
    Option1,
    Option2,
    Option3,
    Option4
}
