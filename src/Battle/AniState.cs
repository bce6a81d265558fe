/// <summary>
/// Animation states of battle and lobby characters. The value is also the animator's "State"
/// integer: 0 is idle, skills 1 and 2 are 5 and 6, skills 3 and 4 are 105 and 106, and 12 is the
/// tired state, as CBattleChr sets them by number.
/// </summary>
public enum AniState
{
    Idle = 0,
    Attack = 1,
    Critical = 2,
    Damage = 3,
    Miss = 4,
    Skill01 = 5,
    Skill02 = 6,
    Action = 7,
    Die = 8,
    Dead = 9,
    Victory = 10,
    Ahead = 11,
    Tired = 12,
    Back = 13,
    CounterDamage = 14,
    CounterCritical = 15,
    LongCounter = 16,
    Tired_Lock = 17,
    Skill03 = 105,
    Skill04 = 106,
}
