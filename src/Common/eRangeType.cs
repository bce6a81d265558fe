/*
 * Range shapes, numbered from Only at 0 to All at 6.
 */
namespace Common
{
    public enum eRangeType
    {
        Only,
        Horizon,
        Vertical,
        Cross,
        Pierce,
        Rectangle,
        All,
    }
}
