/*
 * Ties this renderer's material render queue to an NGUI widget's draw call. A sprite draw call
 * takes priority over a texture draw call, and each adds SpriteAddQueue. With neither present,
 * MemCheckTest makes it reapply MemRenderQueue every frame.
 */
using UnityEngine;

public class CUIEffectWidget_ui : MonoBehaviour
{
	public int MemRenderQueue = 3007;
	public UISprite MemSprite;
	public int SpriteAddQueue = 0;
	public bool MemCheckTest = false;
	public UITexture MemTexture;
	
	// Use this for initialization
	void Start ()
	{
		// This starting queue holds until a widget draw call exists.
		gameObject.renderer.material.renderQueue = MemRenderQueue;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(null != MemSprite && null != MemSprite.drawCall)			//Used Sprite
			{
				// The comparison means the material is written only when the queue changes. For
				// example, finalRenderQueue 3000 plus SpriteAddQueue 2 gives 3002.
				if(gameObject.renderer.material.renderQueue != MemSprite.drawCall.finalRenderQueue + SpriteAddQueue)
				gameObject.renderer.material.renderQueue = MemSprite.drawCall.finalRenderQueue + SpriteAddQueue;
			}
			
			else if(null != MemTexture && null != MemTexture.drawCall)		//Used Texture
			{
				if(gameObject.renderer.material.renderQueue != MemTexture.drawCall.finalRenderQueue + SpriteAddQueue)
				gameObject.renderer.material.renderQueue = MemTexture.drawCall.finalRenderQueue + SpriteAddQueue;
			}
			
			else if(MemCheckTest)
				gameObject.renderer.material.renderQueue = MemRenderQueue;
	}
}
