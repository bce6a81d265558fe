/*
 * Applies the same render-queue matching against a sprite or up to three UITexture slots. The
 * sprite is checked first on every iteration, so while its draw call exists the textures are never
 * consulted.
 */
using UnityEngine;

public class CUIEffectWidget_ui1 : MonoBehaviour
{
	public int MemRenderQueue = 3007;
	public UISprite MemSprite;
	public int SpriteAddQueue = 0;
	public bool MemCheckTest = false;
	/// <summary>
	/// By default this holds three empty slots.
	/// </summary>
	public UITexture [] MemTexture = new UITexture[3];
	
	// Use this for initialization
	void Start ()
	{
		gameObject.renderer.material.renderQueue = MemRenderQueue;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each iteration can overwrite the queue set by the one before, so the last slot that
		// reaches a branch decides the result. For example, slots [A, B, null] with MemCheckTest
		// off leave B's queue plus SpriteAddQueue.
		for(int i = 0 ; i < MemTexture.Length ; i++)
		{
			if(null != MemSprite && null != MemSprite.drawCall)			//Used Sprite
				{
					if(gameObject.renderer.material.renderQueue != MemSprite.drawCall.finalRenderQueue + SpriteAddQueue)
					gameObject.renderer.material.renderQueue = MemSprite.drawCall.finalRenderQueue + SpriteAddQueue;
				}
			
			else if(null != MemTexture[i] && null != MemTexture[i].drawCall)		//Used Texture
				{
					if(gameObject.renderer.material.renderQueue != MemTexture[i].drawCall.finalRenderQueue + SpriteAddQueue)
					gameObject.renderer.material.renderQueue = MemTexture[i].drawCall.finalRenderQueue + SpriteAddQueue;
				}
			
				else if(MemCheckTest)
					gameObject.renderer.material.renderQueue = MemRenderQueue;
		}
		
		
	}
}
