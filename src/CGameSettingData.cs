/*
 * Describes one settings entry: its display name, a button kind in BtbType and the
 * eGameSettingType it controls; the parameterless constructor leaves these empty, zero and None.
 */
using UnityEngine;

public class CGameSettingData 
{
	public string		Name		= string.Empty;
	public byte			BtbType		= 0;//1인덱스 2 2인덱스 3토글 4 드랍다운 매뉴
	public Common.eGameSettingType SettingType = Common.eGameSettingType.None;

	public CGameSettingData()
	{
		Name        = string.Empty;
		BtbType     = 0;
		SettingType = Common.eGameSettingType.None;
	}

	public CGameSettingData(string name_,byte btntype_, Common.eGameSettingType settingtype_)
	{
		Name	    = name_;
		BtbType	    = btntype_;
		SettingType = settingtype_;
	}
}
