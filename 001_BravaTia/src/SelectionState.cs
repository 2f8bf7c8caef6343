/// <summary>
/// Idle is 0, so a form starts out not editing a row.
/// </summary>
public enum SelectionState
{
    Idle,
    Editing
}
