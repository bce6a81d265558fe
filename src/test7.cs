using UnityEngine;

public class test7 : MonoBehaviour {

	public UISprite sp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Logs every frame. Both sp and its drawCall must be set.
		Debug.Log("renderQueue = " + sp.drawCall.finalRenderQueue);
	}
}
