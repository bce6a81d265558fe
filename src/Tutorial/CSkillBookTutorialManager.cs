using Common;

/// <summary>
/// 스킬북 장착 튜토리얼 (tutorial bit 256 begun; 512 done): open a skill book, equip it, close
/// the inventory, with the equip guide's panel of each step.
/// </summary>
public class CSkillBookTutorialManager : CStepTutorialManager<CSkillBookTutorialManager, SkillBookTutorial>
{
    public CSkillBookTutorialManager()
    {
        MemStartBit = 256;
        MemEndBit = 512;
        MemTalkBase = 4200;
    }

    public void InitTutorial() { GoStep((int)SkillBookTutorial.eEQUIP_SKILL_POPUP); }
    public void NewStart_Lobby() { GoStep((int)SkillBookTutorial.eEQUIP_SKILL_POPUP); }
    public void EquipSkill() { GoStep((int)SkillBookTutorial.eEQUIP_SKILL); }
    public void ExitSkill() { GoStep((int)SkillBookTutorial.eEXIT_EQUIP_SKILL); }

    protected override void OnStep(int step_)
    {
        OpenGuide<CGUISkillBookEquipTutorial>("Tutorial_SkillBookEquip", step_);
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUISkillBookEquipTutorial>();
    }
}
