// Stand-in for the Unity engine's value types, assets and services (UnityEngine,
// UnityEngine.Purchasing): maths, time, logging, meshes and materials, Resources, input, the camera
// and the Android Java bridge. Nothing renders here; each keeps and computes what the scripts read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Write(object message, LogType type)
        {
            var handler = logMessageReceived;
            if (handler != null)
                handler(message == null ? "Null" : message.ToString(), string.Empty, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Write(message, LogType.Log); }

        public static void LogWarning(object message) { Application.Write(message, LogType.Warning); }

        public static void LogError(object message) { Application.Write(message, LogType.Error); }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float realtimeSinceStartup;
        public static int frameCount;
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;

        public static float Sin(float f) { return (float)Math.Sin(f); }

        public static float Cos(float f) { return (float)Math.Cos(f); }

        public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is exclusive for whole numbers.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

        /// <summary>
        /// Channels are compared exactly here. Unity's Color equality goes through Vector4 and
        /// counts nearly equal colours as equal.
        /// </summary>
        public static bool operator ==(Color l, Color r) { return l.r == r.r && l.g == r.g && l.b == r.b && l.a == r.a; }

        public static bool operator !=(Color l, Color r) { return !(l == r); }

        public override bool Equals(object other) { return other is Color && this == (Color)other; }

        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }

        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public TextureWrapMode wrapMode = TextureWrapMode.Clamp;
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; private set; }
    }

    public class ScriptableObject : Object
    {
    }

    public class Mesh : Object
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public int renderQueue = 3000;
    }

    public class MeshFilter : Component
    {
        private bool instanced;

        public Mesh sharedMesh;

        /// <summary>Reading it gives this filter its own copy of the shared mesh, as the engine
        /// does; null while there is no mesh.</summary>
        public Mesh mesh
        {
            get
            {
                if (sharedMesh != null && !instanced)
                {
                    sharedMesh = new Mesh { name = sharedMesh.name + " Instance" };
                    instanced = true;
                }
                return sharedMesh;
            }
            set { sharedMesh = value; instanced = true; }
        }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];

        public Material material
        {
            get
            {
                // An existing material is returned itself rather than copied, so edits reach every
                // renderer sharing it. Unity's material getter first gives the renderer its own
                // instance.
                if (sharedMaterials.Length == 0)
                    sharedMaterials = new[] { new Material { name = gameObject.name + " (Instance)" } };
                return sharedMaterials[0];
            }
            set { sharedMaterials = new[] { value }; }
        }

        /// <summary>
        /// The shared array is handed out as is, whereas Unity's materials getter returns instanced
        /// copies.
        /// </summary>
        public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        /// <summary>An orthographic camera with one pixel a unit, centred on the screen.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var local = position - transform.position;
            return new Vector3(local.x + pixelWidth / 2f, local.y + pixelHeight / 2f, local.z);
        }
    }

    /// <summary>The mouse. SetMouseButtonDown is the stand-in's own: it presses a button for the next
    /// frame, as a click on the device does.</summary>
    public static class Input
    {
        private static int pressedFrame = -1;
        private static int pressedButton;

        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button)
        {
            return pressedFrame == Time.frameCount && pressedButton == button;
        }

        public static void SetMouseButtonDown(int button, Vector3 position)
        {
            pressedButton = button;
            pressedFrame = Time.frameCount + 1;
            mousePosition = position;
        }
    }

    public static class Resources
    {
        /// <summary>A text asset is read from Resources/&lt;path&gt;.json beside the program; null where
        /// nothing matches, as for any other asset type here.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (typeof(T) == typeof(TextAsset) && File.Exists(file))
                return (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            return null;
        }
    }

    /// <summary>The device's saved settings; nothing here saves one, so each key gives its default.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue)
        {
            return defaultValue;
        }
    }

    /// <summary>A Java object handed over the bridge.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>Hands static calls on a Java class to the stand-in class in stubs/ named like the
    /// Java class's last segment.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly Type type;

        public AndroidJavaClass(string className)
        {
            var shortName = className.Substring(className.LastIndexOf('.') + 1);
            type = typeof(AndroidJavaClass).Assembly.GetTypes().First(t => t.Name == shortName && t.Namespace == null);
        }

        public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args) { return (T)Call(methodName, args); }

        public T GetStatic<T>(string fieldName)
        {
            var member = type.GetMember(fieldName, BindingFlags.Public | BindingFlags.Static).First();
            var field = member as FieldInfo;
            return (T)(field != null ? field.GetValue(null) : ((PropertyInfo)member).GetValue(null));
        }

        private object Call(string methodName, object[] args)
        {
            var method = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            return method.Invoke(null, args);
        }
    }
}

namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult { Complete, Pending }

    public enum ProductType { Consumable, NonConsumable, Subscription }

    public class PurchaseEventArgs
    {
    }
}
