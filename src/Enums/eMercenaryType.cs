/// <summary>
/// Job of a soldier as the data files store it. Dealer..Supporter follow eWeekDunLimit (att, def,
/// belance, sup) and the job names 0x119..0x11e are laid out in this order.
/// </summary>
public enum eMercenaryType
{
    Dealer,
    Tanker,
    Balance,
    Supporter,
    Garrison,
    Siege,
}
