// Stand-in for the Unity engine: renderers, meshes, materials, shaders, textures and cameras (nothing is drawn; camera projection is computed).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared_ = new Material[0];
        bool instanced_;
        public bool enabled { get; set; } = true;
        // The mesh is never measured, so the bounds are a point at the object's position.
        public Bounds bounds { get { return new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero); } }
        public Material sharedMaterial
        {
            get { return shared_.Length > 0 ? shared_[0] : null; }
            set { if (shared_.Length == 0) shared_ = new Material[1]; shared_[0] = value; instanced_ = false; }
        }
        public Material[] sharedMaterials { get { return (Material[])shared_.Clone(); } set { shared_ = value != null ? (Material[])value.Clone() : new Material[0]; instanced_ = false; } }
        // The first access gives this renderer its own copies of the shared materials (a new default one when it has none).
        public Material material
        {
            get { instance(); return sharedMaterial; }
            set { sharedMaterial = value; instanced_ = true; }
        }
        public Material[] materials
        {
            get { instance(); return sharedMaterials; }
            set { sharedMaterials = value; instanced_ = true; }
        }
        void instance()
        {
            if (instanced_) return;
            if (shared_.Length == 0) shared_ = new Material[] { new Material((Shader)null) };
            for (int i = 0; i < shared_.Length; i++)
                if (shared_[i] != null) { Material copy = new Material(shared_[i]); copy.name = shared_[i].name + " (Instance)"; shared_[i] = copy; }
            instanced_ = true;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions_ = new Vector3[0];
        public void SetVertexCount(int count) { Array.Resize(ref positions_, Math.Max(0, count)); }
        public void SetPosition(int index, Vector3 position) { if (index >= 0 && index < positions_.Length) positions_[index] = position; }
    }

    public class TrailRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        /// <summary>
        /// Unlike Unity, whose mesh getter gives this filter its own copy of the shared mesh on
        /// first use, this returns the shared mesh itself, so edits through it reach every user of
        /// that mesh.
        /// </summary>
        public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public int[] triangles { get; set; } = new int[0];
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
        /// <summary>
        /// Unlike Unity, these compute nothing, since this mesh keeps no normals or bounds.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class Shader : Object
    {
        Shader() { }
        /// <summary>
        /// Unity returns null for a shader it cannot find; this stub always returns a new shader
        /// with the name asked for.
        /// </summary>
        public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
    }

    // Keeps the properties set on it, so what is written can be read back.
    public class Material : Object
    {
        readonly Dictionary<string, object> props_ = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            if (source == null) return;
            shader = source.shader;
            name = source.name;
            foreach (KeyValuePair<string, object> p in source.props_) props_[p.Key] = p.Value;
        }
        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return get("_MainTex.offset", Vector2.zero); } set { SetTextureOffset("_MainTex", value); } }
        T get<T>(string key, T fallback) { object v; return props_.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
        /// <summary>
        /// This is true only for a property already set on this material, whereas Unity asks the
        /// material's shader.
        /// </summary>
        public bool HasProperty(string name) { return props_.ContainsKey(name); }
        public void SetColor(string name, Color value) { props_[name] = value; }
        public Color GetColor(string name) { return get(name, Color.white); }
        public void SetTexture(string name, Texture value) { props_[name] = value; }
        public Texture GetTexture(string name) { return get<Texture>(name, null); }
        public void SetTextureOffset(string name, Vector2 value) { props_[name + ".offset"] = value; }
        public void SetTextureScale(string name, Vector2 value) { props_[name + ".scale"] = value; }
    }

    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }
    public enum FilterMode { Bilinear = 1 }
    public enum RenderTextureFormat { ARGB32 = 0, Default = 7 }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    // Pixels are kept in memory so that what is written can be read back; pictures are not decoded.
    public class Texture2D : Texture
    {
        Color[] pixels_;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
            pixels_ = new Color[Math.Max(0, width * height)];
        }
        public static Texture2D whiteTexture
        {
            get { Texture2D t = new Texture2D(4, 4); for (int i = 0; i < t.pixels_.Length; i++) t.pixels_[i] = Color.white; return t; }
        }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels_[y * width + x] = color; }
        // Nothing is rendered, so there is nothing to read back.
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        /// <summary>
        /// Unlike Unity, nothing is decoded: any non-empty data gives true, and the size and pixels
        /// stay as they were, where Unity resizes the texture to the image and returns false for
        /// data it cannot read.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        /// <summary>
        /// Unity encodes the pixels as PNG; this always returns an empty array.
        /// </summary>
        public byte[] EncodeToPNG() { return new byte[0]; }
        // There is no graphics device, so no texture has a native handle.
        public int GetNativeTextureID() { return 0; }
    }

    public class RenderTexture : Texture
    {
        bool created_;
        /// <summary>
        /// The depth and format are ignored here, while Unity keeps them on the texture.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
        public static RenderTexture active { get; set; }
        public bool enableRandomWrite { get; set; }
        public bool generateMips { get; set; }
        public bool isCubemap { get; set; }
        public bool Create() { created_ = true; return true; }
        public bool IsCreated() { return created_; }
        public void Release() { created_ = false; }
    }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0 }
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3 }

    // Draws nothing; the projection between world, viewport and screen is computed from its settings.
    public class Camera : Behaviour
    {
        float? aspect_;
        // The first enabled camera tagged "MainCamera" on an active object.
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture { get; set; }
        public int pixelWidth { get { return (int)(rect.width * (targetTexture != null ? targetTexture.width : Screen.width)); } }
        public int pixelHeight { get { return (int)(rect.height * (targetTexture != null ? targetTexture.height : Screen.height)); } }
        public float aspect
        {
            get { return aspect_.HasValue ? aspect_.Value : (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); }
            set { aspect_ = value; }
        }
        public void ResetAspect() { aspect_ = null; }
        public void Render() { }

        float halfHeightAt(float distance) { return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * distance; }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = halfHeightAt(local.z);
            if (h == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / (h * aspect) * 0.5f + 0.5f, local.y / h * 0.5f + 0.5f, local.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(pixelRectX() + v.x * pixelWidth, pixelRectY() + v.y * pixelHeight, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float vx = pixelWidth > 0 ? (position.x - pixelRectX()) / pixelWidth : 0.5f;
            float vy = pixelHeight > 0 ? (position.y - pixelRectY()) / pixelHeight : 0.5f;
            float h = halfHeightAt(position.z);
            Vector3 local = new Vector3((vx - 0.5f) * 2f * h * aspect, (vy - 0.5f) * 2f * h, position.z);
            return transform.position + transform.rotation * local;
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            if (orthographic)
                return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward);
            return new Ray(transform.position, (ScreenToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position).normalized);
        }
        float pixelRectX() { return rect.x * (targetTexture != null ? targetTexture.width : Screen.width); }
        float pixelRectY() { return rect.y * (targetTexture != null ? targetTexture.height : Screen.height); }
    }

    public class FlareLayer : Behaviour { }
    public class Skybox : Behaviour { public Material material { get; set; } }
}
