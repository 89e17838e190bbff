// Stand-in for the Unity engine's runtime services: Debug, Application, Time, PlayerPrefs,
// Resources, WWW, Input, GUI, Screen, and the plain asset types. It keeps state; it draws,
// sounds and renders nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>Where Debug.Log goes; standard output unless the host sets it.</summary>
		public static Action<string> Sink = Console.WriteLine;
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Sink(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Sink("Warning: " + message); }
		public static void LogError(object message) { Sink("Error: " + message); }
		public static void LogException(Exception e) { Sink("Exception: " + e); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8,
		Android = 11, LinuxPlayer = 13, WP8Player = 15, MetroPlayerX86 = 18, MetroPlayerX64 = 19,
		MetroPlayerARM = 20, BlackBerryPlayer = 22, LinuxEditor = 16
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
		English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic,
		Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
		Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.OSXEditor;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static string identifier = "com.example.game";
		public static string version = "1.0";
		public static string persistentDataPath = Path.Combine(Environment.CurrentDirectory, "savedata");
		/// <summary>The folder that holds Resources/: beside the built scripts.</summary>
		public static string dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate = -1;
		public static bool isEditor
		{
			get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.LinuxEditor; }
		}

		internal static void Reset()
		{
			platform = RuntimePlatform.OSXEditor;
			loadedLevelName = null;
			loadedLevel = -1;
			PlayerPrefs.Forget();
		}

		/// <summary>URLs and quits are logged, not followed.</summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }
		public static AsyncOperation LoadLevelAsync(string name) { Engine.RequestLoad(name, false); return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { Engine.RequestLoad(name, true); return new AsyncOperation(); }
	}

	public static class Time
	{
		/// <summary>The host's frame step in seconds (unscaled).</summary>
		public const float FrameStep = 1f / 60f;
		public static float timeScale = 1f;
		public static float time { get; private set; }
		/// <summary>Inside FixedUpdate it is the fixed step, as in the engine.</summary>
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : FrameStep * timeScale; } }
		public static float fixedDeltaTime = FrameStep;
		internal static bool inFixedStep;
		/// <summary>Scaled time not yet run by fixed steps: at timeScale 0 no fixed step runs.</summary>
		internal static float fixedPending;
		public static float unscaledDeltaTime { get { return FrameStep; } }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get { return Engine.FrameCount; } }
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }

		internal static void Reset() { timeScale = 1f; fixedPending = 0f; time = 0f; realtimeSinceStartup = 0f; levelLoadTime = 0f; }
		internal static void Advance() { time += deltaTime; realtimeSinceStartup += FrameStep; }
	}

	/// <summary>Kept in a file under persistentDataPath, one key a line.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		internal static void Forget() { values = null; }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					values = new Dictionary<string, string>();
					loadedFrom = FilePath;
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
						}
				}
				return values;
			}
		}

		/// <summary>Every saved key and value, for the host's `prefs`.</summary>
		public static IDictionary<string, string> All { get { return new SortedDictionary<string, string>(Values, StringComparer.Ordinal); } }

		static void Set(string key, string value) { Values[key] = value; Save(); }
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(p => Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value)));
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			string s; int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string s; float v;
			return Values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			string s;
			return Values.TryGetValue(key, out s) ? s : defaultValue;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	/// <summary>The state of one clip of an Animation; nothing plays.</summary>
	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float normalizedTime;
	}

	/// <summary>Keeps its clips' states and the clip played last; a clip ends as soon as it is played.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string lastPlayed;
		public bool isPlaying { get { return false; } }
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState { name = name };
				return state;
			}
		}
		public bool Play() { lastPlayed = states.Keys.FirstOrDefault(); return lastPlayed != null; }
		public bool Play(string animation) { lastPlayed = this[animation].name; return true; }
	}

	public enum LightmapsMode { NonDirectional, CombinedDirectional }
	public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public Color color = Color.white;
		public Shader shader;
		public int renderQueue;
		public Vector2 mainTextureScale = Vector2.one;
		public Vector2 mainTextureOffset = Vector2.zero;
		public Texture mainTexture;
		public Color GetColor(string propertyName) { Color c; return colors.TryGetValue(propertyName, out c) ? c : Color.black; }
		public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
		public float GetFloat(string propertyName) { float f; return floats.TryGetValue(propertyName, out f) ? f : 0f; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
	}

	/// <summary>Draws nothing; its bounds are its object's position and scale.</summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material();
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
		public int lightmapIndex = -1;
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	/// <summary>The look of the GUI; nothing is drawn with it.</summary>
	/// <summary>A skin's styles keep their font sizes; nothing is drawn.</summary>
	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	/// <summary>Hears nothing.</summary>
	public class AudioListener : Behaviour { }

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	/// <summary>The legacy particle emitter: it keeps whether it emits; nothing is drawn.</summary>
	public class ParticleEmitter : Component
	{
		public bool enabled = true;
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	/// <summary>Missing sound is a blank placeholder too.</summary>
	public class AudioClip : Object
	{
	}

	/// <summary>Keeps its state (clip, playing, volume); plays nothing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public float pitch = 1f;
		public int priority = 128;
		public float time;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }
		/// <summary>The clips played as one-shots, oldest first.</summary>
		public readonly List<AudioClip> OneShots = new List<AudioClip>();
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { OneShots.Add(oneShot); }
	}

	/// <summary>Missing art is a blank placeholder.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>The image file the texture was loaded from; its pixels are not decoded.</summary>
		internal byte[] image = new byte[0];
		public byte[] EncodeToPNG() { return image; }
		public bool LoadImage(byte[] data) { image = data; return data.Length > 0; }
	}

	/// <summary>An asset bundle; nothing is read from it.</summary>
	public class AssetBundle : Object
	{
		public Object mainAsset;
	}

	public static class Resources
	{
		/// <summary>Text assets come from the Resources folder beside the scripts; prefabs from the host's builders.</summary>
		public static Object Load(string path)
		{
			GameObject prefab = Engine.BuildPrefab(path);
			if (prefab != null) return prefab;
			string dir = Path.Combine(Application.dataPath, "Resources");
			foreach (string ext in new[] { ".xml", ".txt", ".bytes", ".json", ".dat", "" })
			{
				string file = Path.Combine(dir, path + ext);
				if (File.Exists(file)) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
			}
			return null;
		}
		public static Object Load(string path, Type type)
		{
			Object o = Load(path);
			if (o == null && typeof(Texture).IsAssignableFrom(type)) return new Texture2D(1, 1) { name = Path.GetFileName(path) };
			if (o == null && type == typeof(AudioClip)) return new AudioClip { name = Path.GetFileName(path) };
			if (o == null && type == typeof(GUISkin)) return new GUISkin { name = Path.GetFileName(path) };
			return o;
		}
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		/// <summary>The text assets of a folder under Resources, by name.</summary>
		public static Object[] LoadAll(string path)
		{
			string dir = Path.Combine(Application.dataPath, "Resources", path);
			if (!Directory.Exists(dir)) return new Object[0];
			return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
				.Select(f => (Object)new TextAsset { name = Path.GetFileNameWithoutExtension(f), text = File.ReadAllText(f) }).ToArray();
		}
	}

	/// <summary>Real HTTP (loopback only) and file:// reads, on a background task.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<byte[]> task;

		public WWW(string url)
		{
			this.url = url;
			task = Fetch(url);
		}

		/// <summary>A POST of the form's fields.</summary>
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			task = Post(url, form);
		}

		static async Task<byte[]> Post(string url, WWWForm form)
		{
			Uri uri = new Uri(url);
			if (!uri.IsLoopback) throw new InvalidOperationException("only loopback addresses are reached here");
			HttpResponseMessage response = await client.PostAsync(uri, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
		}

		static async Task<byte[]> Fetch(string url)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile) return File.ReadAllBytes(uri.LocalPath);
			if (!uri.IsLoopback) throw new InvalidOperationException("only loopback addresses are reached here");
			HttpResponseMessage response = await client.GetAsync(uri).ConfigureAwait(false);
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
		}

		internal bool WaitDone()
		{
			try { task.Wait(TimeSpan.FromSeconds(15)); } catch (AggregateException) { }
			return task.IsCompleted;
		}

		public string url { get; private set; }
		public bool isDone { get { return task.IsCompleted; } }
		public string error
		{
			get
			{
				if (!task.IsCompleted || !task.IsFaulted) return null;
				Exception e = task.Exception.GetBaseException();
				return e.Message;
			}
		}
		public string text { get { return new StreamReader(new MemoryStream(bytes)).ReadToEnd(); } }
		public byte[] bytes { get { return task.IsCompleted && !task.IsFaulted ? task.Result : new byte[0]; } }
		/// <summary>An image is not decoded: a loaded one is a blank texture that keeps the downloaded file.</summary>
		public Texture2D texture { get { return isDone && error == null ? new Texture2D(1, 1) { name = url, image = bytes } : null; } }
		/// <summary>A bundle is not read: a loaded one holds no asset.</summary>
		public AssetBundle assetBundle { get { return isDone && error == null ? new AssetBundle { name = url } : null; } }
		public void Dispose() { }
	}

	/// <summary>The fields of a form that WWW posts.</summary>
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttonsDown = new HashSet<string>();
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		internal static bool mouseDown, mouseUp;
		/// <summary>The frames the touch is still held, this one included.</summary>
		static int touchFrames;

		/// <summary>The fingers on the screen this frame, and each finger's path for the frames to come.</summary>
		static readonly List<Touch> touches = new List<Touch>();
		static readonly List<Vector2[]> fingerPaths = new List<Vector2[]>();
		static int fingerFrame;
		static bool lifting;

		internal static void Reset() { axes.Clear(); buttonsDown.Clear(); mouseDown = mouseUp = false; touchFrames = 0; acceleration = Vector3.zero; touches.Clear(); fingerPaths.Clear(); lifting = false; }

		/// <summary>The host puts fingers down at their starts and moves each by its offset in even steps over the frames; they stay down until it lifts them.</summary>
		public static void Fingers(Vector2[] starts, Vector2[] offsets, int frames)
		{
			fingerPaths.Clear();
			for (int f = 0; f < starts.Length; f++)
			{
				Vector2[] path = new Vector2[frames + 1];
				for (int i = 0; i <= frames; i++) path[i] = starts[f] + offsets[f] * (i / (float)frames);
				fingerPaths.Add(path);
			}
			fingerFrame = 0;
			lifting = false;
			SetTouches();
		}

		/// <summary>The fingers come up in the next frame.</summary>
		public static void Lift() { lifting = true; SetTouches(); }

		static void SetTouches()
		{
			touches.Clear();
			for (int f = 0; f < fingerPaths.Count; f++)
			{
				Vector2[] path = fingerPaths[f];
				int at = Math.Min(fingerFrame, path.Length - 1);
				TouchPhase phase = lifting ? TouchPhase.Ended : fingerFrame == 0 ? TouchPhase.Began : fingerFrame < path.Length ? TouchPhase.Moved : TouchPhase.Stationary;
				touches.Add(new Touch { fingerId = f, position = path[at], phase = phase });
			}
		}

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>The host holds an axis at a value until it sets another.</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }
		/// <summary>The host presses a button for the next frame.</summary>
		public static void PressButton(string name) { buttonsDown.Add(name); }
		/// <summary>The host touches a screen point and holds it for a number of frames: down in the first, up in the last.</summary>
		public static void Touch(Vector3 point, int frames = 1)
		{
			mousePosition = point;
			touchFrames = Math.Max(1, frames);
			mouseDown = true;
			mouseUp = touchFrames == 1;
		}

		internal static void EndFrame()
		{
			buttonsDown.Clear();
			mouseDown = mouseUp = false;
			if (touchFrames > 0) touchFrames--;
			mouseUp = touchFrames == 1;
			if (lifting) { fingerPaths.Clear(); lifting = false; }
			fingerFrame++;
			SetTouches();
		}

		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static bool GetButtonDown(string name) { return buttonsDown.Contains(name); }
		public static bool GetMouseButton(int button) { return button == 0 && touchFrames > 0; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	/// <summary>Nothing is drawn: each frame's captions are recorded, and a button is true on the frame the host clicks its caption.</summary>
	public static class GUI
	{
		static readonly List<string> current = new List<string>();
		static List<string> clicks = new List<string>();
		static List<string> pendingClicks = new List<string>();
		public static IList<string> LastFrameCaptions { get; private set; } = new List<string>();
		/// <summary>The host's clicks of the last frame that no button took.</summary>
		public static IList<string> UnmatchedClicks { get; private set; } = new List<string>();

		/// <summary>Kept for the scripts that scale their layout and skin it; nothing is drawn.</summary>
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();

		internal static void Reset() { current.Clear(); clicks.Clear(); pendingClicks.Clear(); LastFrameCaptions = new List<string>(); }
		public static void Click(string caption) { pendingClicks.Add(caption); }
		internal static void BeginFrame() { current.Clear(); clicks = pendingClicks; pendingClicks = new List<string>(); }
		internal static void EndFrame()
		{
			LastFrameCaptions = current.ToList();
			UnmatchedClicks = clicks.ToList();
			clicks.Clear();
		}

		public static bool Button(Rect position, string text)
		{
			current.Add("[" + text + "]");
			return clicks.Remove(text);
		}
		public static void Label(Rect position, string text) { current.Add(text); }
		public static void Label(Rect position, Texture image) { }
		public static void Box(Rect position, string text) { if (text != "") current.Add(text); }
		/// <summary>Nobody drags a slider or types here: each keeps its value.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
		public static string TextField(Rect position, string text) { current.Add(text); return text; }
	}


	/// <summary>The older form of iOS.LocalNotification.</summary>
	public class LocalNotification
	{
		public DateTime fireDate;
		public string alertBody;
		public string alertAction;
		public string soundName;
	}
}

namespace UnityEngine.iOS
{
	public sealed class LocalNotification
	{
		public DateTime fireDate;
		public string alertBody;
		public string alertAction;
		public string soundName;
		public int applicationIconBadgeNumber;
	}

	/// <summary>Scheduled notifications are kept in a list; nothing is shown. Each one scheduled or
	/// cancelled is logged with its text and local fire time.</summary>
	public static class NotificationServices
	{
		public static readonly List<LocalNotification> Scheduled = new List<LocalNotification>();
		public static void ScheduleLocalNotification(LocalNotification notification)
		{
			Scheduled.Add(notification);
			Debug.Log("NotificationServices: scheduled \"" + notification.alertBody + "\" at " + FireTime(notification));
		}
		public static void CancelAllLocalNotifications()
		{
			foreach (LocalNotification notification in Scheduled)
				Debug.Log("NotificationServices: cancelled \"" + notification.alertBody + "\" at " + FireTime(notification));
			Scheduled.Clear();
		}
		/// <summary>Presented at once: logged with its badge number.</summary>
		public static void PresentLocalNotificationNow(LocalNotification notification)
		{
			Debug.Log("NotificationServices: presented now, badge " + notification.applicationIconBadgeNumber);
		}
		static string FireTime(LocalNotification notification)
		{
			return notification.fireDate.ToString("ddd yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}
}
