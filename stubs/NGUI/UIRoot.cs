// Part of the stand-in UI kit (NGUI): the UI root keeps the height the UI is laid out for.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
}
