// Stands in for the Unity engine's rendering: nothing is drawn. Sprites are blank placeholders with
// a name and a size in world units; renderers, meshes, materials and particle systems keep what is
// set on them so that the scripts can read it back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
        // The placeholder's size in world units, centred on its object.
        public Bounds bounds;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        [NonSerialized] private Material m_material;

        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        // Each renderer has its own material, as the engine gives on first use.
        public Material material { get { return m_material ?? (m_material = new Material()); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return new Bounds(transform.position, Vector3.zero);
                Vector3 scale = transform.lossyScale;
                Vector3 size = sprite.bounds.size;
                return new Bounds(transform.position, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), size.z * Math.Abs(scale.z)));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystemRenderer : Renderer { }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();

        public void SetColor(string propertyName, Color color) { m_colors[propertyName] = color; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            uv = new Vector2[0];
            triangles = new int[0];
        }
    }

    public class MeshFilter : Component
    {
        [NonSerialized] private Mesh m_mesh;

        // Each filter has its own mesh, as the engine gives on first use.
        public Mesh mesh { get { return m_mesh ?? (m_mesh = new Mesh()); } }
    }

    public class ParticleSystem : Component
    {
        [NonSerialized] private bool m_playing;
        [NonSerialized] private bool m_paused;

        public bool isPlaying { get { return m_playing; } }
        public bool isPaused { get { return m_paused; } }

        public void Play() { m_playing = true; m_paused = false; }
        public void Pause() { if (m_playing) { m_playing = false; m_paused = true; } }
        public void Stop() { m_playing = false; m_paused = false; }
        public void Clear() { }
    }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;

        // The enabled Camera on the active object tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.SceneObjects)
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }

        private float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width / 2f) * UnitsPerPixel,
                               eye.y + (position.y - Screen.height / 2f) * UnitsPerPixel,
                               eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3((position.x - eye.x) / UnitsPerPixel + Screen.width / 2f,
                               (position.y - eye.y) / UnitsPerPixel + Screen.height / 2f,
                               position.z - eye.z);
        }
    }

    // A portrait phone.
    public static class Screen
    {
        public static int width { get { return 540; } }
        public static int height { get { return 960; } }
    }
}
