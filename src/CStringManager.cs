using UnityEngine;


using System.Collections.Generic;


public partial class CStringManager: CSingleton<CStringManager> {

	Dictionary<int, _stStringValue> MemStrings = new Dictionary<int, _stStringValue>();

	public CStringManager() {
	}

	/// <summary>
	/// No Portuguese table exists: it is filled as the English one.
	/// </summary>
	void StringSettingPt() {
		StringSettingEn();
	}

}
