// Stand-in for Unity's built-in components and assets (TextMesh, renderers and materials, meshes,
// Camera, audio, Animator, Collider2D, sprites and textures): they hold the state that the
// scripts set, for the host to show. Nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1f;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture { }

    public class Sprite : Object { }

    public class Shader : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Material() { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        /// <summary>
        /// In this stub, material and sharedMaterial are one object; in Unity, reading material
        /// gives the renderer its own copy, so changes to it do not reach sharedMaterial.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }

        /// <summary>A unit box at the object's position, scaled as the object is.</summary>
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Mesh : Object
    {
        /// <summary>
        /// Every mesh gets a fixed unit box at the origin here, whereas Unity computes mesh bounds
        /// from the vertices.
        /// </summary>
        public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                // This falls back to an object named "Main Camera"; Unity's Camera.main uses only
                // the MainCamera tag.
                GameObject g = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefaultObject() ?? GameObject.Find("Main Camera");
                return g ? g.GetComponent<Camera>() : null;
            }
        }

        private float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            // This maps as an unrotated orthographic camera and ignores rotation, fieldOfView and
            // rect, unlike Unity's projection; with size 5 and height 768, one pixel is 10/768
            // units.
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }
    }

    internal static class ArrayExtensions
    {
        public static GameObject FirstOrDefaultObject(this GameObject[] found) { return found.Length > 0 ? found[0] : null; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool isPlaying { get; private set; }
        /// <summary>What this source has played, in order.</summary>
        public readonly List<string> played = new List<string>();

        public void Play()
        {
            // In this stub, isPlaying stays true until Stop; in Unity it turns false when the clip
            // ends.
            isPlaying = true;
            played.Add(clip ? clip.name : "");
        }
        public void PlayOneShot(AudioClip shot, float volumeScale = 1f)
        {
            // volumeScale is ignored here; Unity scales the shot's volume by it.
            played.Add(shot ? shot.name : "");
        }
        public void Stop() { isPlaying = false; }
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
    }

    public class Animation : Behaviour
    {
        public string playing;
        public void Play() { playing = ""; }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = Color.white;
    }

    /// <summary>A box at the object's position: size scaled by the object, moved by offset.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
        /// <summary>
        /// This defaults to true here, whereas a Unity Collider2D starts with isTrigger false.
        /// </summary>
        public bool isTrigger = true;
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position + (Vector3)offset, new Vector3(size.x * s.x, size.y * s.y, 1));
            }
        }
    }

    public class BoxCollider2D : Collider2D { }
}
