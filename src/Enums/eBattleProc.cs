/*
 * Names the steps of a battle frame for the code that runs them. Each member's number is its place
 * in the list, counting from 0, so adding or moving a member renumbers every member after it,
 * along with any stored or sent number.
 */
namespace Common
{
    /// <summary>
    /// Steps of a battle frame, in the order they first appear in the frames.
    /// </summary>
    public enum eBattleProc
    {
        CREATE_OBJ,
        BATTLE_INIT,
        CHECK_TALK,
        CHECK_BOSS_TALK,
        CHAR_MOVE,
        CHAR_MOVING,
        DUN_TALK,
        BATTLE_START,
        START_EFFECT,
        BOSS_TALK,
        SET_AURA,
        AURA_EFFECT,
        GAUGE_EFFECT,
        START_PRIORITY,
        GLOBAL_SKILL_EFFECT,
        TEAM_TURN,
        PRIORITY_EFFECT,
        TEAM_TURN_EFFECT,
        BEFORE_ATTACK_BUFF,
        ATTACK_Wait,
        START_ATTACK,
        ATTACK,
        END_ATTACK,
        COUNTERATTACK_TURN,
        COUNTERATTACK_TURN_EFFECT,
        COUNTERATTACK,
        END_COUNTERATTACK,
        Intro_Talk1,
        BATTLE_READY,
        START_GAUGE,
        START_WEAPON_ATTACK,
        WEAPON_ATTACK,
        END_WEAPON_ATTACK,
        Intro_Ending,
        Intro_END,
    }
}
