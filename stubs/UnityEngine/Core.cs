// Stand-in for Unity's static services: Time, Input, Application, Resources and TextAsset,
// PlayerPrefs, Screen, Debug and IMGUI (GUI, GUISkin). Input is set by the host for one frame;
// GUI records what is drawn and answers the button or slider the host chose.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// This is not smoothed in this stub; Unity's smoothDeltaTime averages over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get; private set; }
        public static float timeScale = 1f;

        internal static void Reset() { time = 0; deltaTime = 0; unscaledTime = 0; timeScale = 1f; }
        internal static void Advance(float seconds)
        {
            unscaledTime += seconds;
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }
    }

    public enum KeyCode { None, Return, Escape, Space, Backspace, Mouse0 }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static bool mouseDown;
        public static string inputString { get; private set; } = "";
        public static Vector3 mousePosition;

        /// <summary>Host hook: what happens in the next frame.</summary>
        public static void SetFrame(string typed, IEnumerable<KeyCode> keys, bool mouseButtonDown)
        {
            inputString = typed ?? "";
            down.Clear();
            down.UnionWith(keys);
            mouseDown = mouseButtonDown;
            if (mouseButtonDown) down.Add(KeyCode.Mouse0);
        }

        internal static void Clear() { inputString = ""; down.Clear(); mouseDown = false; }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyDown(string name) { return down.Contains(ByName(name)); }
        /// <summary>
        /// GetKey reads the same one-frame set as GetKeyDown, so a held key counts only in the
        /// frames the host lists it, unlike Unity.
        /// </summary>
        public static bool GetKey(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

        private static KeyCode ByName(string name)
        {
            KeyCode k;
            // An unknown name gives KeyCode.None and so false here; Unity throws an
            // ArgumentException.
            return Enum.TryParse(name, true, out k) ? k : name == "enter" ? KeyCode.Return : KeyCode.None;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        private static string dataPath;

        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void Quit() { Engine.QuitRequested = true; }

        /// <summary>A writable folder; tests point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SORS");
                }
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            // This is settable only in this stub; Unity's persistentDataPath is read-only.
            set { dataPath = value; }
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }

        /// <summary>Host hook: an inspector text file from TextFiles beside the build.</summary>
        public static TextAsset FromFile(string relativePath)
        {
            string path = Path.Combine(AppContext.BaseDirectory, relativePath);
            return new TextAsset(File.ReadAllText(path)) { name = Path.GetFileNameWithoutExtension(path) };
        }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            // This finds only .txt files and returns a TextAsset or null; Unity's Resources.Load
            // loads any asset type.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } : null;
        }
    }

    /// <summary>Kept in a file under persistentDataPath, so the values outlive the program as in Unity.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, float> values = new Dictionary<string, float>();
        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "player prefs.txt"); } }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static float GetFloat(string key) { float v; return values.TryGetValue(key, out v) ? v : 0f; }
        public static void SetFloat(string key, float value)
        {
            values[key] = value;
            // This rewrites the whole file on every set; Unity writes changes at PlayerPrefs.Save
            // or on quit.
            File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>Host hook: at a start, reads back the values the file keeps.</summary>
        internal static void Load()
        {
            values.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int split = line.LastIndexOf('=');
                values[line.Substring(0, split)] = float.Parse(line.Substring(split + 1), CultureInfo.InvariantCulture);
            }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed at 1024 by 768 unless the host sets them; in Unity they follow the real
        /// window.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
        public static bool showCursor = true;
    }

    public static class Debug
    {
        public static event Action<string> Logged;
        public static void Log(object message)
        {
            if (Logged != null) Logged(message == null ? "Null" : message.ToString());
        }
        internal static void ClearListeners() { Logged = null; }
    }

    public class GUISkin : Object { }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;
        private static string clickLabel;
        private static readonly Dictionary<int, float> sliderValues = new Dictionary<int, float>();
        private static int sliderCount;

        /// <summary>What the last frame drew: buttons, labels and sliders, in order.</summary>
        public static List<string> Drawn { get; private set; } = new List<string>();
        private static List<string> drawing = new List<string>();

        /// <summary>Host hook: the IMGUI button with this label is clicked in the next frame.</summary>
        public static void Click(string label) { clickLabel = label; }
        /// <summary>Host hook: the Nth slider drawn (from 0) takes this value in the next frame.</summary>
        public static void SetSlider(int index, float value) { sliderValues[index] = value; }

        internal static void Reset() { clickLabel = null; sliderValues.Clear(); Drawn = new List<string>(); }
        internal static void BeginFrame() { drawing = new List<string>(); sliderCount = 0; }
        internal static void EndFrame()
        {
            Drawn = drawing;
            clickLabel = null;
            sliderValues.Clear();
        }

        public static bool Button(Rect position, string text)
        {
            drawing.Add("button " + text);
            // A click is matched by label, not by mouse position as in Unity; clearing clickLabel
            // lets only the first button drawn with that label report it.
            if (clickLabel != null && clickLabel == text)
            {
                clickLabel = null;
                return true;
            }
            return false;
        }

        public static void Label(Rect position, string text) { if (!string.IsNullOrEmpty(text)) drawing.Add("label " + text); }
        public static void Box(Rect position, string text) { if (!string.IsNullOrEmpty(text)) drawing.Add("box " + text); }
        public static void DrawTexture(Rect position, Texture image) { }
        public static string TextField(Rect position, string text)
        {
            drawing.Add("field " + text);
            // Every TextField drawn in a frame takes that frame's typed text, since no field has
            // keyboard focus here; a backspace deletes one character.
            foreach (char c in Input.inputString)
            {
                if (c == '\b') text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
                else if (!char.IsControl(c)) text += c;
            }
            return text;
        }

        public static float HorizontalSlider(Rect position, float value, float left, float right)
        {
            // Sliders are told apart by draw order within the frame, so SetSlider indices follow
            // the order of the calls.
            int index = sliderCount++;
            float v;
            if (sliderValues.TryGetValue(index, out v)) value = Mathf.Clamp(v, left, right);
            drawing.Add("slider " + index + " " + value.ToString("0.00"));
            return value;
        }

        /// <summary>
        /// No clipping or offset happens here; in Unity a group shifts and clips the controls
        /// inside it.
        /// </summary>
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
    }
}
