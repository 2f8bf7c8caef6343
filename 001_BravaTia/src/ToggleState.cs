/// <summary>
/// Off is 0 and On is 1, the same values as Flag but a separate type.
/// </summary>
public enum ToggleState
{
    Off,
    On
}
