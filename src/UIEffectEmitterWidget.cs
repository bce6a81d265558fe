/*
 * An NGUI widget that renders a particle system inside a UI panel. It exposes the particle
 * renderer's shared material as the widget material and fills one colored quad over its drawing
 * rectangle. After short delays, it moves the whole hierarchy onto the panel's layer and sets
 * renderer queues to the widget draw call's final queue. The PlayEffect coroutine starts from
 * Awake and again on each OnEnable, while queue registration runs once per instance.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
[RequireComponent(typeof(ParticleSystem))]
public class UIEffectEmitterWidget : UIWidget
{
	UIPanel				parentPanel;
	ParticleSystem 		particle;
	Material			effectMaterial;
	GameObject 			effectGO;
	
	bool m_bRegMaterial;

	protected override void Awake()
	{
		base.Awake();
		effectGO = gameObject;
		particle = GetComponent<ParticleSystem>();
		// sharedMaterial is read without instancing, and the material property returns it to the
		// widget system.
		effectMaterial = particle.renderer.sharedMaterial;
		
		StartCoroutine("PlayEffect");
	}
	
	protected override void OnStart()
	{	
		base.OnStart();
	}
	
	IEnumerator PlayEffect()
	{
		// This wait runs the layer and material steps on a later frame than the Awake or OnEnable
		// that started the coroutine.
		yield return new WaitForSeconds(0.01f);
		
		RecursiveChangeLayer(effectGO);
		OnSetEffectMatsToDrawCall();
		
		yield return new WaitForSeconds(0.1f);
		effectGO.SetActive(true);
	}
	
	void RecursiveChangeLayer(GameObject go)
	{
		// Every object in the hierarchy takes the panel's layer, so the camera that draws that
		// layer also draws the particles.
		go.layer = panel.gameObject.layer;
		
		int nChildCount = go.transform.childCount;
		
		for(int i = 0; i < nChildCount; ++ i) {
			Transform child = go.transform.GetChild(i);
			RecursiveChangeLayer(child.gameObject);
		}
	}
	
	void OnSetEffectMatsToDrawCall()
	{
		// The flag keeps queue assignment from repeating when the object is re-enabled.
		if (!m_bRegMaterial)
		{
			RegisterEffectMaterial();
		}
		
		// When no draw call exists yet, the base material is left unset on this pass.
		if (drawCall != null)
			drawCall.baseMaterial = effectMaterial;
	}
	
	void RegisterEffectMaterial()
	{
		RecursiveGetEffectMaterial(effectGO);
		m_bRegMaterial = true;
	}
	
	/// <summary>
	/// Walks the hierarchy depth first, giving each renderer the widget draw call's final queue.
	/// </summary>
	void RecursiveGetEffectMaterial(GameObject go)
	{
		// renderer.material copies the material, so only the queues in this hierarchy change.
		if (go.renderer != null)
			go.renderer.material.renderQueue = drawCall.finalRenderQueue;
		
		int nChildCount = go.transform.childCount;
		
		for(int i = 0; i < nChildCount; ++ i) {
			Transform child = go.transform.GetChild(i);
			RecursiveGetEffectMaterial(child.gameObject);
		}
	}

	void Update()
	{
		base.Update();
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		StartCoroutine("PlayEffect");
	}
	
	protected override void OnDisable()
	{
		base.OnDisable();
	}
	
	public override Material material
	{
		get
		{
			return effectMaterial;
		}
	}
	
	/// <summary>
	/// Emits one quad with corners (x,y), (x,w), (z,w), (z,y) of drawingDimensions and UVs spanning
	/// the full 0 to 1 range.
	/// </summary>
	public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
		Vector4 v = drawingDimensions;
		Vector4 u = new Vector4(0f, 0f, 1f, 1f);

		verts.Add(new Vector3(v.x, v.y));
		verts.Add(new Vector3(v.x, v.w));
		verts.Add(new Vector3(v.z, v.w));
		verts.Add(new Vector3(v.z, v.y));

		uvs.Add(new Vector2(u.x, u.y));
		uvs.Add(new Vector2(u.x, u.w));
		uvs.Add(new Vector2(u.z, u.w));
		uvs.Add(new Vector2(u.z, u.y));
		
		Color c = color;
		// Alpha is replaced with finalAlpha, and the same color is given to all four vertices.
		c.a = finalAlpha;
		Color32 col32 = c;
		
		cols.Add(col32);
		cols.Add(col32);
		cols.Add(col32);
		cols.Add(col32);
	}
}
