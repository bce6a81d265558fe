// Part of the stand-in engine: Texture, Texture2D and RenderTexture (sizes and pixels kept, nothing is drawn).
using System;

namespace UnityEngine
{
    public enum TextureWrapMode { Clamp = 1 }
    public enum FilterMode { Point = 0, Bilinear = 1}
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5}
    public enum RenderTextureFormat { ARGB32 = 0, Default = 7}
    public enum RenderTextureReadWrite { Default = 0, Linear = 1}

    public class Texture : Object
    {
        protected int m_Width;
        protected int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        public TextureWrapMode wrapMode { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    /// <summary>A texture: its size and format are kept, nothing is drawn.</summary>
    public class Texture2D : Texture
    {
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_Width = Math.Max(0, width);
            m_Height = Math.Max(0, height);
            this.format = format;
        }

        public TextureFormat format { get; private set; }

        /// <summary>
        /// Apply does nothing here, whereas Unity uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture() { }
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            m_Width = width; m_Height = height; this.depth = depth; this.format = format;
        }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) : this(width, height, depth, format) { }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool useMipMap { get; set; }

        /// <summary>
        /// Create always reports success and allocates nothing, and Release frees nothing, whereas
        /// Unity creates and frees the GPU resource.
        /// </summary>
        public bool Create() { return true; }
        public void Release() { }
    }
}
