/*
 * Three formation tabs: Attack is 0, Defence is 1 and Average is 2.
 */
namespace Common
{
    public enum eFormationTab
    {
        Attack,
        Defence,
        Average,
    }
}
