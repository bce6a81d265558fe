/*
 * Character load states: Idle is 0, Loading is 1 and End is 2.
 */
namespace Common
{
    public enum eLoadCharacterState
    {
        Idle,
        Loading,
        End
    };
}
