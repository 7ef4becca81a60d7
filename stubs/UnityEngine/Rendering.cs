// Stand-in for the Unity engine: cameras and renderers. Nothing is drawn; renderers keep their values,
// and the camera maps screen and viewport points to the world as an orthographic camera.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera". When the host has
        /// made none, one is created: "Main Camera" at (360, 720, -10), so the 720x1440 design screen
        /// maps 1:1 onto world units 0..720 x 0..1440.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.s_GameObjects)
                {
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera camera = go.GetComponent<Camera>();
                        if (camera != null && camera.enabled)
                        {
                            return camera;
                        }
                    }
                }

                GameObject created = new GameObject("Main Camera");
                created.tag = "MainCamera";
                created.transform.position = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, -10f);
                return created.AddComponent<Camera>();
            }
        }

        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        /// <summary>The view is the design screen, one world unit a pixel.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 local = new Vector3((position.x - 0.5f) * Screen.width, (position.y - 0.5f) * Screen.height, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public int sortingOrder { get; set; }

        /// <summary>World box of what is drawn: the object's position, with no extent.</summary>
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;

        /// <summary>The sprite's pixel rect (one pixel per world unit) scaled by the object's scale.</summary>
        public override Bounds bounds
        {
            get
            {
                Vector3 size = sprite == null ? Vector3.zero : new Vector3(sprite.textureRect.width, sprite.textureRect.height, 0f);
                return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale));
            }
        }
    }

    public sealed class MeshRenderer : Renderer
    {
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
    }

    /// <summary>An image asset; placeholders are blank (an empty rect).</summary>
    public sealed class Sprite : Object
    {
        public Rect textureRect { get; internal set; }
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public bool overrideSorting { get; set; }

        public int sortingOrder { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}
