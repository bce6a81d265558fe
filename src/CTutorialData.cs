/*
 * Tutorial entry: an ID plus ten text slots, each null until set.
 */
using Common;

public class CTutorialData
{
    public uint ID;
    public string[] Text	= new string[10];

};
