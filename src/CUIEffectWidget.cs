using UnityEngine;

/// <summary>
/// Keeps a render queue setting as inspector data. The default of 3007 matches the other effect
/// widgets.
/// </summary>
public class CUIEffectWidget : MonoBehaviour
{
	public int MemRenderQueue = 3007;
	public bool MemCheckTest;
	
	// Use this for initialization
	void Start ()
	{
	}
}
