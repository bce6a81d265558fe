/*
 * Holds the name, value and bonus value labels of one stat row.
 */
using UnityEngine;

public class CStatusValue
{
    public UILabel Name;
    public UILabel Value;
    public UILabel PlusValue;
}
