/*
 * Rank list entry made of three ten-slot string arrays and one icon number.
 */
using Common;

public class CRank_List
{
    public string[] Text1	= new string[10];
    public string[] Text2	= new string[10];
    public string[] Name = new string[10];
    public int IconNum;
};
