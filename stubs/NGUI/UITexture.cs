// Part of the stand-in UI kit (NGUI): a texture widget keeps its texture and material.
using UnityEngine;

public class UITexture : UIWidget
{
	Texture mTexture;
	Material mMat;

	/// <summary>
	/// Number of the image, out of the texture's set of images, that it shows.
	/// </summary>
	public int sellectTextureNum;

	/// <summary>
	/// The same image number under its other name: 0 while the slot shows no image yet.
	/// </summary>
	public int sellectNum
	{
		get { return sellectTextureNum; }
		set { sellectTextureNum = value; }
	}

	public Texture mainTexture
	{
		get { return (mTexture != null) ? mTexture : (mMat != null ? mMat.mainTexture : null); }
		set { if (mTexture != value) { mTexture = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// The widget's material, made on first use so its texture can be set.
	/// </summary>
	public override Material material
	{
		get { if (mMat == null) mMat = new Material(Shader.Find("Unlit/Transparent Colored")); return mMat; }
		set { if (mMat != value) { mMat = value; MarkAsChanged(); } }
	}
}
