/*
 * Mail item kinds start at Key = 1, so Gallon is 8 and no member has 0.
 */
namespace Common
{
    public enum eMailItemType
    {
        Key = 1,
        Gold,
        Honor,
        Cash,

        SoldierGacha,
        ItemGacha,
        Item,
        Gallon,
    };
};
