/*
 * Holds one chat or notice entry: a type code, a name, a text, two extra text fields, and a rank
 * and code, all set once by the constructor.
 */
using UnityEngine;
public class CChatData {	
	
	public int MemType;
	public string MemName;
	public string MemText;
	
	public string MemWhatorwhere;
	public string MemGain;
	
	public uint MemRank;
	public uint MemCode;
	
	public CChatData(int type_, string name_, string text_, string whatorwhere_, string gain_, uint rank_, uint code_)
	{
		MemType = type_;
		MemName = name_;
		MemText = text_;
		
		MemWhatorwhere = whatorwhere_;
		MemGain = gain_;
		
		MemRank = rank_;
		MemCode = code_;
	}	
}
