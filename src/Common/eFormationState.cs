/*
 * Formation screen states; None is 0, the default of an unset field.
 */
namespace Common
{
    public enum eFormationState
    {
        None,
        Select,
        SlotChange,
        MaxSelect,
        ChangeType,
    }
}
