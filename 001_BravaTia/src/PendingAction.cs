/// <summary>
/// Idle is 0, so nothing is pending until a button picks an action.
/// </summary>
public enum PendingAction
{
    Idle,
    Adding,
    Updating,
    Deleting
}
