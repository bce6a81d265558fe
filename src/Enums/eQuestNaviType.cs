/// <summary>
/// Where a quest navigation leads.
/// </summary>
public enum eQuestNaviType
{
    Siege,
    Siege_Attack,
    Siege_Defence,
    Arena,
    SkillBookEquip,
}
