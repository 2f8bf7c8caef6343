/// <summary>
/// Twelve values 0 to 11; DoorDamper is 7, between Option6 and Option8.
/// </summary>
public enum SubstrateKind
{
    eNull,
    Option1,
    Option2,
    Option3,
    Option4,
    Option5,
    Option6,
    DoorDamper,
    Option8,
    Option9,
    Option10,
    Option11
}
