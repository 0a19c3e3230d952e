/*
 * Stand-in for the rest of Unity's API that the scripts call (engine host): time, input, camera,
 * 2D colliders and the point raycast, renderers, audio and animator state, application, console.
 * Sprites and sounds are blank placeholders: nothing is drawn or played.
 */
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        public static bool GetMouseButton(int button) { return button == 0 && Host.held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Host.down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Host.up; }
        public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && Host.up; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception e) { Console.Error.WriteLine(e); }
    }

    public enum SystemLanguage { English, Vietnamese }

    public static class Application
    {
        /// <summary>Vietnamese when the process's UI culture is, English otherwise.</summary>
        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "vi" ? SystemLanguage.Vietnamese : SystemLanguage.English; }
        }

        public static void Quit() { Host.quit = true; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Host.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        /// <summary>Screen units are world units, offset by the camera's position.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) { return p + transform.position; }
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType;
    }

    public class Collider2D : Behaviour
    {
        /// <summary>The rigidbody this collider moves with: its own or an ancestor's.</summary>
        internal Rigidbody2D Body()
        {
            Rigidbody2D body = null;
            for (Transform t = transform; t != null && body == null; t = t.parent) body = t.GetComponent<Rigidbody2D>();
            return body;
        }

        internal virtual bool Contains(Vector2 p) { return false; }
        internal virtual bool Overlaps(Collider2D other) { return false; }
    }

    /// <summary>A box: its size, scaled by its transform.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        void Box(out float minX, out float minY, out float maxX, out float maxY)
        {
            Vector3 s = transform.lossyScale, p = transform.position;
            float cx = p.x, cy = p.y;
            float hx = Math.Abs(size.x * s.x) / 2, hy = Math.Abs(size.y * s.y) / 2;
            minX = cx - hx; maxX = cx + hx; minY = cy - hy; maxY = cy + hy;
        }

        internal override bool Contains(Vector2 p)
        {
            Box(out float x0, out float y0, out float x1, out float y1);
            return x1 > x0 && y1 > y0 && p.x >= x0 && p.x <= x1 && p.y >= y0 && p.y <= y1;
        }

        internal override bool Overlaps(Collider2D other)
        {
            if (!(other is BoxCollider2D o)) return false;
            Box(out float ax0, out float ay0, out float ax1, out float ay1);
            o.Box(out float bx0, out float by0, out float bx1, out float by1);
            return ax1 > ax0 && ay1 > ay0 && bx1 > bx0 && by1 > by0 && ax0 < bx1 && bx0 < ax1 && ay0 < by1 && by0 < ay1;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        /// <summary>The object hit: its rigidbody's transform, else its collider's; null on a miss.</summary>
        public Transform transform
        {
            get { return collider == null ? null : ((Component)collider.Body() ?? collider).transform; }
        }
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction, a point test: the topmost collider under the point;
        /// the Ignore Raycast layer (2) is left out, as by default.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            var hits = Host.Colliders().Where(c => c.gameObject.layer != 2 && c.Contains(origin)).ToList();
            var top = hits.Select((c, i) => (c, i))
                .OrderBy(h => h.c.transform.position.z)
                .ThenByDescending(h => h.c.GetComponent<Renderer>()?.sortingOrder ?? 0)
                .ThenByDescending(h => h.i)
                .Select(h => h.c).FirstOrDefault();
            return new RaycastHit2D { collider = top };
        }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Renderer : Behaviour
    {
        public int sortingOrder;
        public string sortingLayerName = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public int played;

        public void PlayOneShot(AudioClip clip, float volumeScale) { if (!mute) played++; }
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }
}
