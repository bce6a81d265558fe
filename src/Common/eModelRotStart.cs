/*
 * Model rotation start points: OnePonit is 0, TwoPonit is 1, EndPonit is 2.
 */
namespace Common
{
    public enum eModelRotStart
    {
        OnePonit,
        TwoPonit,
        EndPonit,
    }
}
