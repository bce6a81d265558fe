using UnityEngine;


using System.Collections.Generic;


public partial class CStringManager: CSingleton<CStringManager> {

	/// <summary>
	/// Static, so one value is shared by every instance, not only the singleton.
	/// </summary>
	public static Common.eStringType MemStringType = default(Common.eStringType);
	Dictionary<int, _stStringValue> MemStrings = new Dictionary<int, _stStringValue>();
	/// <summary>
	/// Fixed at 10 slots; each element starts null until a table is assigned.
	/// </summary>
	public Dictionary<int, _stStringValue>[] MemStringSave = new Dictionary<int, _stStringValue>[10];

	public CStringManager() {
	}

}
