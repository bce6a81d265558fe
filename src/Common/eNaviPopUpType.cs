/*
 * Navigation popup kinds, numbered from Glod at 0 to itemfull at 3.
 */
namespace Common
{
    public enum eNaviPopUpType
    {
        Glod,
        Cash,
        Key,
        itemfull,
    }
}
