/*
 * Post-processes the camera image by blitting it through glowMaterial in OnRenderImage. If no
 * material is assigned, nothing is blitted. OnEnable allocates a render texture the size of the
 * camera's pixel area.
 */
using UnityEngine;

public class CFrontEfcCamera : MonoBehaviour
{
	public Material glowMaterial;
	RenderTexture replaceRenderTexture;

	
	// Use this for initialization
	public void Start ()
	{

	}
	
	public void OnEnable()
	{
		// The size is taken from the camera's pixel dimensions at enable time, with a 16-bit depth
		// buffer.
		replaceRenderTexture = new RenderTexture((int)camera.pixelWidth, (int)camera.pixelHeight, 16, RenderTextureFormat.ARGB32);
		replaceRenderTexture.wrapMode = TextureWrapMode.Clamp;		
		replaceRenderTexture.useMipMap = false;
        replaceRenderTexture.filterMode = FilterMode.Bilinear;
		replaceRenderTexture.Create();
	}
	
	public void OnDisable()
	{

	}
	
    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {				
        CalculateGlow(source, destination);
    }
	
    private void CalculateGlow(RenderTexture source, RenderTexture destination){
        if(null != glowMaterial){
            // Only pass index 0 of glowMaterial runs.
            Graphics.Blit(source, destination, glowMaterial,0);
        }
    }
}
