/// <summary>
/// Cue kinds of a trigger script.
/// </summary>
public enum TRIGGERTYPE
{
    TYPE_START,
    TYPE_ZOOM,
    TYPE_ANIMATION,
    TYPE_GUI,
    TYPE_SHAKE,
    TYPE_FOLLOW,
    TYPE_WAIT,
    TYPE_END,
}
