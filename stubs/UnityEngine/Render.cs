// Stand-in for Unity's rendering side: renderers keep their material, colour and sprite, cameras
// and canvases are plain components, Gizmos keeps what was drawn. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps renderer, material, sprite and gizmo state in plain fields and lists for the host to
    /// read, with nothing drawn.
    /// </summary>
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The size is ignored, where Unity allocates a texture of that size.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        internal Material Copy() => (Material)MemberwiseClone();
    }

    public class Renderer : Component
    {
        Material own;
        public bool enabled { get; set; } = true;
        // The renderer's own material, as Unity hands out on first access.
        public Material material { get => own ??= new Material(); set => own = value; }
        internal override void OnCloned() { if (own != null) own = own.Copy(); }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    public static class Gizmos
    {
        public struct Shape
        {
            public string kind;
            public Vector3 from, to;
            public float radius;
            public Color color;
        }

        public static Color color = Color.white;
        public static readonly List<Shape> Drawn = new List<Shape>();
        public static void DrawSphere(Vector3 center, float radius) => Drawn.Add(new Shape { kind = "Sphere", from = center, to = center, radius = radius, color = color });
        public static void DrawLine(Vector3 from, Vector3 to) => Drawn.Add(new Shape { kind = "Line", from = from, to = to, color = color });
    }
}
