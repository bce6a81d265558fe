/*
 * Star entry record whose NextID holds another ID; Title and Text each have ten string slots, null
 * until set.
 */
using System;
using Common;

public class CStarData
{
    public uint ID;
    public uint NextID;
    public eStarType Type;
    public int MaxValue;
    public string[] Title	= new string[10];
    public string[] Text = new string[10];
    public uint MailRewardCode;
    public int IconNumber;
}
