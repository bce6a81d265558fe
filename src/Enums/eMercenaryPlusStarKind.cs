/// <summary>
/// Kind of star-raising growth, as the evolution cost data stores it.
/// </summary>
public enum eMercenaryPlusStarKind
{
    NONE,
    Reinfocement,
    Evolution,
    Awakening,
    Transcendence,
    Combine,
}
