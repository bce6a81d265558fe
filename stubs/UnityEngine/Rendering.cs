// Part of the stand-in engine: cameras, lights, renderers, materials, shaders and the render settings (state only, nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, Nothing = 4 }
    public enum LightType { Point = 2, Area = 3 }
    public enum LightShadows { None = 0, Hard = 1, Soft = 2 }
    public enum FogMode { Linear = 1, ExponentialSquared = 3 }

    /// <summary>A camera: keeps its settings and maps between world, viewport and screen points.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        float m_Aspect = -1f;

        public Rect pixelRect
        {
            get
            {
                Rect r = rect;
                return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height);
            }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }

        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }

        public float aspect
        {
            get { if (m_Aspect > 0f) return m_Aspect; Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
            set { m_Aspect = value; }
        }

        /// <summary>The enabled camera tagged "MainCamera"; the scene is not written, so a placeholder one is made when none exists.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.SceneObjects())
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera c = go.GetComponentNoAdd(typeof(Camera)) as Camera;
                    if (c != null && c.enabled) return c;
                }
                GameObject made = GameObject.Find("Main Camera");
                if (made == null) return null;
                made.tag = "MainCamera";
                return made.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// This always gives null, since nothing renders; Unity gives the camera that is rendering
        /// during its render callbacks.
        /// </summary>
        public static Camera current { get { return null; } }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> res = new List<Camera>();
                foreach (Object o in FindObjectsOfType(typeof(Camera))) res.Add((Camera)o);
                return res.ToArray();
            }
        }

        Vector3 ToLocal(Vector3 world) { return Quaternion.Inverse(transform.rotation) * (world - transform.position); }
        Vector3 ToWorld(Vector3 local) { return transform.position + transform.rotation * local; }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 l = ToLocal(position);
            if (orthographic)
                return new Vector3(0.5f + l.x / (2f * orthographicSize * aspect), 0.5f + l.y / (2f * orthographicSize), l.z);
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float z = Math.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
            return new Vector3(0.5f + l.x / (z * t * aspect) * 0.5f, 0.5f + l.y / (z * t) * 0.5f, l.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            if (orthographic)
                return ToWorld(new Vector3((v.x - 0.5f) * 2f * orthographicSize * aspect, (v.y - 0.5f) * 2f * orthographicSize, v.z));
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return ToWorld(new Vector3((v.x - 0.5f) * 2f * t * aspect * v.z, (v.y - 0.5f) * 2f * t * v.z, v.z));
        }

        public Vector3 ViewportToScreenPoint(Vector3 v)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            Rect p = pixelRect;
            return new Vector3(p.width == 0f ? 0f : (s.x - p.x) / p.width, p.height == 0f ? 0f : (s.y - p.y) / p.height, s.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

        public Ray ViewportPointToRay(Vector3 v)
        {
            if (orthographic)
                return new Ray(ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane)), transform.forward);
            Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            return new Ray(near, near - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

        /// <summary>
        /// Render does nothing here, whereas Unity renders the camera's view into its target.
        /// </summary>
        public void Render() { }
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public LightShadows shadows { get; set; } = LightShadows.None;
        public int cullingMask { get; set; } = -1;
    }

    /// <summary>A renderer: keeps its materials and flags. material gives this renderer's own copy, as the engine does.</summary>
    public class Renderer : Component
    {
        Material[] m_Shared = new Material[0];
        bool m_OwnCopy;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// These bounds are always an empty box at the transform's position, whereas Unity gives
        /// the world-space box that encloses the rendered mesh.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        /// <summary>A renderer grown on a placeholder (a model no code made) has the one blank material a model has.</summary>
        Material[] Shared()
        {
            if (m_Shared.Length == 0 && !m_OwnCopy && gameObject.m_Placeholder) m_Shared = new Material[] { new Material((Shader)null) { name = "Default-Material" } };
            return m_Shared;
        }

        public Material sharedMaterial
        {
            get { return Shared().Length > 0 ? m_Shared[0] : null; }
            set { if (m_Shared.Length == 0) m_Shared = new Material[1]; m_Shared[0] = value; m_OwnCopy = false; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])Shared().Clone(); }
            set { m_Shared = value == null ? new Material[0] : (Material[])value.Clone(); m_OwnCopy = false; }
        }

        void MakeOwn()
        {
            if (m_OwnCopy) return;
            if (m_Shared.Length == 0) m_Shared = new Material[] { new Material((Shader)null) { name = "Default-Material" } };
            for (int i = 0; i < m_Shared.Length; i++)
                if (m_Shared[i] != null) m_Shared[i] = new Material(m_Shared[i]) { name = m_Shared[i].name + " (Instance)" };
            m_OwnCopy = true;
        }

        public Material material
        {
            get { MakeOwn(); return m_Shared[0]; }
            set { sharedMaterial = value; m_OwnCopy = true; }
        }

        public Material[] materials
        {
            get { MakeOwn(); return (Material[])m_Shared.Clone(); }
            set { sharedMaterials = value; m_OwnCopy = true; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public Bounds bounds { get; set; }

        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; colors32 = new Color32[0]; triangles = new int[0]; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// <summary>The shader of that name (each name gives one blank shader).</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            if (!s_Shaders.TryGetValue(name, out Shader s) || IsNull(s)) s_Shaders[name] = s = new Shader { name = name };
            return s;
        }
        /// <summary>
        /// This is always 2000, whatever the shader, whereas Unity gives the queue that the shader
        /// declares.
        /// </summary>
        public int renderQueue { get { return 2000; } }
    }

    /// <summary>A material: its shader and named properties.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();

        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            if (source == null) return;
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> kv in source.m_Props) m_Props[kv.Key] = kv.Value;
        }
        public Material(string contents) { name = "Material"; }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        T Get<T>(string n, T def) { return m_Props.TryGetValue(n, out object v) && v is T t ? t : def; }
        public void SetColor(string n, Color c) { m_Props[n] = c; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetFloat(string n, float v) { m_Props[n] = v; }
        public void SetInt(string n, int v) { m_Props[n] = (float)v; }
        public int GetInt(string n) { return (int)Get(n, 0f); }
        public void SetTexture(string n, Texture t) { m_Props[n] = t; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
    }

    /// <summary>The scene's render settings (kept, nothing is drawn).</summary>
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    /// <summary>The quality settings (kept, nothing is drawn).</summary>
    public static class QualitySettings
    {
        public static bool softVegetation { get; set; }
    }

    /// <summary>Nothing is drawn: Blit does nothing.</summary>
    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void Blit(Texture source, Material mat) { }
    }

    /// <summary>Nothing is drawn: the gizmo calls keep only the colour.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
