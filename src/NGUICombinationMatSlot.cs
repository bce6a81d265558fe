/*
 * Declares a scroll list slot type that adds nothing to cUIScrollListBase.
 */
using UnityEngine;
public class NGUICombinationMatSlot : cUIScrollListBase
{
}
