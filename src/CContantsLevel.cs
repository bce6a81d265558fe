/*
 * Plain pair of two integers: a contents value and the level that unlocks it.
 */
using Common;

public class CContantsLevel
{
	public int Contants;
	public int UnlockLevel;
};
