// Stand-in of the Unity engine: renderers, materials, shaders, textures, sprites, fonts, meshes and
// IMGUI. Nothing is drawn; each holds or records what it is given.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private bool m_enabled = true;
        private Material m_material;

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

        // One material slot; material and sharedMaterial are the same here (Unity would give
        // `material` its own copy on first access).
        public Material material { get { return m_material; } set { m_material = value; } }
        public Material sharedMaterial { get { return m_material; } set { m_material = value; } }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] m_positions = new Vector3[0];

        /// <summary>Resizing keeps the existing points; new ones are zero.</summary>
        public int positionCount
        {
            get { return m_positions.Length; }
            set { Array.Resize(ref m_positions, Math.Max(0, value)); }
        }

        public Vector3 GetPosition(int index) { return m_positions[index]; }

        public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }

        /// <summary>Copies up to positions.Length points; returns how many were copied.</summary>
        public int GetPositions(Vector3[] positions)
        {
            int n = Math.Min(positions.Length, m_positions.Length);
            Array.Copy(m_positions, positions, n);
            return n;
        }

        /// <summary>Sets the first points; positionCount is not changed (extra values are ignored).</summary>
        public void SetPositions(Vector3[] positions)
        {
            Array.Copy(positions, m_positions, Math.Min(positions.Length, m_positions.Length));
        }
    }

    public class Shader : Object
    {
        /// <summary>A shader with that name (there are no shader files to look up).</summary>
        public static Shader Find(string name)
        {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
            color = Color.white;
        }

        /// <summary>A copy of source: its name, shader and color.</summary>
        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            color = source.color;
        }

        public Shader shader { get; set; }
        public Color color { get; set; }
    }

    public enum TextureWrapMode
    {
        Clamp = 1
    }

    public class Texture : Object
    {
        protected int m_width;
        protected int m_height;

        public int width { get { return m_width; } }
        public int height { get { return m_height; } }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        private readonly Color[] m_pixels;

        /// <summary>width x height pixels, all (0,0,0,0) until set.</summary>
        public Texture2D(int width, int height)
        {
            m_width = width;
            m_height = height;
            m_pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) { m_pixels[y * m_width + x] = color; }

        /// <summary>Nothing to upload: the pixels are already held here.</summary>
        public void Apply()
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
    }

    /// <summary>IMGUI: holds the draw state.</summary>
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }
}
