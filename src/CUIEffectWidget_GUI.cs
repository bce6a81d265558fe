using UnityEngine;

public class CUIEffectWidget_GUI : MonoBehaviour
{
	public int MemRenderQueue = 3007;
	public bool MemCheckTest;
	
	// Use this for initialization
	void Start ()
	{
		// renderer.material gives this object its own copy of the material.
		gameObject.renderer.material.renderQueue = MemRenderQueue;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// With MemCheckTest on, the queue is reapplied every frame so inspector edits show at
		// once.
		if(MemCheckTest)
			gameObject.renderer.material.renderQueue = MemRenderQueue;
	}
}
