/*
 * Plain record of two names, a sound code and a frame number.
 */
using UnityEngine;

public class CCharacterSoundData  {
	public string Ename;
	public string AniName;
	public uint SoundCode;
	public uint FrameNum;

	public CCharacterSoundData()
	{
		// Empty rather than null, so string calls on a fresh instance don't throw.
		Ename		= string.Empty;
		AniName		= string.Empty;
		SoundCode	= 0;
		FrameNum	= 0;
	}
}
