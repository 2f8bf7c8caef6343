/// <summary>
/// The data groups that can be copied over from an old database, in the order of their boxes.
/// </summary>
public enum SyncItem
{
    CabinetDoor,
    HardwareKit,
    Accessory,
    Profile,
    Glass,
    AuxiliaryMaterial,
    AluminumRail
}
