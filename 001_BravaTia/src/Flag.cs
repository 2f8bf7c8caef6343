/// <summary>
/// Off is 0 and On is 1; Off is the default.
/// </summary>
public enum Flag
{
    Off,
    On
}
