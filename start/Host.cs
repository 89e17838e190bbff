// The host: it does the engine's part that Unity would, loading the first scene, running frames
// and feeding the input that a script of commands gives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Start
{
	public class Host
	{
		readonly TextWriter output;

		public Host(TextWriter output, string platform, string dataPath)
		{
			this.output = output;
			Engine.Reset();
			Debug.Sink = output.WriteLine;
			Engine.RegisterScripts(typeof(PluginManager).Assembly);
			if (platform != null)
				Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), platform, true);
			if (dataPath != null)
				Application.persistentDataPath = Path.GetFullPath(dataPath);
			Scenes.Register();
			output.WriteLine("host: platform " + Application.platform + ", data " + Application.persistentDataPath);
			Engine.LoadScene(Scenes.First);
		}

		public bool Quit { get; private set; }

		public void Run(IEnumerable<string> lines)
		{
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Execute(line);
				if (Quit) return;
			}
		}

		public void Execute(string line)
		{
			string[] words = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			output.WriteLine("> " + line);
			switch (words[0])
			{
				case "wait":
					Frames(int.Parse(argument, CultureInfo.InvariantCulture));
					break;
				case "press":
					string[] press = argument.Split(' ');
					Press(press[0], press.Length > 1 ? int.Parse(press[1], CultureInfo.InvariantCulture) : 1);
					break;
				case "click":
					GUI.Click(argument);
					Frames(1);
					if (GUI.UnmatchedClicks.Contains(argument)) output.WriteLine("host: no button '" + argument + "'");
					break;
				case "axis":
					int cut = argument.LastIndexOf(' ');
					Input.SetAxis(argument.Substring(0, cut), float.Parse(argument.Substring(cut + 1), CultureInfo.InvariantCulture));
					break;
				case "button":
					Input.PressButton(argument);
					Frames(1);
					break;
				case "tilt":
					float[] t = argument.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
					Input.acceleration = new Vector3(t[0], t[1], t[2]);
					break;
				case "fingers":
					// Two fingers down at two screen points, each moved by its offset over the frames.
					float[] f = argument.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
					Input.Fingers(new[] { new Vector2(f[0], f[1]), new Vector2(f[2], f[3]) }, new[] { new Vector2(f[4], f[5]), new Vector2(f[6], f[7]) }, (int)f[8]);
					Frames((int)f[8] + 1);
					break;
				case "lift":
					Input.Lift();
					Frames(1);
					break;
				case "type":
					// Into the on-screen keyboard, then its Done key.
					if (!TouchScreenKeyboard.Type(argument)) output.WriteLine("host: no keyboard open");
					Frames(1);
					break;
				case "load":
					// The scene opened by name, as in the editor: one that no menu of this build reaches.
					Application.LoadLevelAsync(argument);
					Frames(1);
					break;
				case "pause":
					Engine.Broadcast("OnApplicationPause", true, true);
					break;
				case "resume":
					Engine.Broadcast("OnApplicationPause", false, true);
					break;
				case "screen":
					Screen();
					break;
				case "gizmos":
					// The editor's scene view redraws: each script draws its gizmos.
					Engine.Broadcast("OnDrawGizmos");
					break;
				case "prefs":
					foreach (KeyValuePair<string, string> pref in PlayerPrefs.All)
						output.WriteLine("pref " + pref.Key + " = " + pref.Value);
					break;
				case "quit":
					Engine.Broadcast("OnApplicationQuit");
					Quit = true;
					break;
				default:
					output.WriteLine("host: unknown command '" + words[0] + "'");
					break;
			}
		}

		void Frames(int count)
		{
			for (int i = 0; i < count; i++) Engine.Frame();
		}

		/// <summary>Touches the object's screen point through the main camera and holds it for the frames.</summary>
		void Press(string name, int frames)
		{
			// Inactive objects too: whether a closed menu's button takes the touch is the game's to say.
			GameObject target = Engine.Objects.FirstOrDefault(o => o.name == name);
			Camera camera = Camera.main;
			if (target == null || camera == null)
			{
				output.WriteLine("host: nothing to press named '" + name + "'");
				Frames(1);
				return;
			}
			Input.Touch(camera.WorldToScreenPoint(target.transform.position), frames);
			Frames(frames);
		}

		void Screen()
		{
			output.WriteLine("scene: " + Application.loadedLevelName);
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Menu>() != null))
				output.WriteLine("menu: " + go.name + " at " + go.transform.position);
			foreach (GameObject go in Engine.Objects.Where(o => o.transform.parent == null && o.activeInHierarchy))
				output.WriteLine("object: " + Describe(go));
			// The texts of the active text sprites: captions, hints.
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<exSpriteFont>() != null && o.GetComponent<exSpriteFont>().text != ""))
				output.WriteLine("text: " + go.name + " " + go.GetComponent<exSpriteFont>().text);
			GameObject vehicle = null;
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Vehicle>() != null))
			{
				vehicle = go;
				output.WriteLine("vehicle: " + go.name + " at " + go.transform.position + " heading " + go.transform.eulerAngles.y.ToString("F0", CultureInfo.InvariantCulture) + Parts(go));
			}
			// The ghost car replaying a saved run.
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Ghost>() != null && o.GetComponent<Ghost>().isGhost))
				output.WriteLine("ghost: " + go.name + " at " + go.transform.position + " (" + go.GetComponent<Ghost>().state + ")");
			// The animations: an effect's parts where they are, a looping animation's angle and scale,
			// the clouds' first UV, the animation an object played last and a sprite's alpha.
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<NcEffectBehaviour>() != null))
				output.WriteLine("effect: " + go.name + " at " + go.transform.position + " turned " + go.transform.localEulerAngles);
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<LoopingAnimation>() != null))
				output.WriteLine("looping: " + go.name + " angle " + go.transform.localEulerAngles.z.ToString("F1", CultureInfo.InvariantCulture) + " scale " + go.transform.localScale.x.ToString("F3", CultureInfo.InvariantCulture));
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<CloudsAnim>() != null))
				output.WriteLine("clouds: " + go.name + " uv " + go.GetComponent<MeshFilter>().mesh.uv[0].x.ToString("F4", CultureInfo.InvariantCulture) + ", " + go.GetComponent<MeshFilter>().mesh.uv[0].y.ToString("F4", CultureInfo.InvariantCulture));
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Animation>() != null && o.GetComponent<Animation>().lastPlayed != null))
				output.WriteLine("animation: " + go.name + " played " + go.GetComponent<Animation>().lastPlayed);
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<SpriteRoot>() != null))
				output.WriteLine("sprite: " + go.name + " alpha " + go.GetComponent<SpriteRoot>().color.a.ToString("F2", CultureInfo.InvariantCulture));
			// The music: the audio manager's own source, playing or stopped, and its volume.
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<AudioManager>() != null))
				output.WriteLine("music: " + (go.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped") + " volume " + go.GetComponent<AudioSource>().volume.ToString("F2", CultureInfo.InvariantCulture));
			// The scene's cameras but the GUI camera, from the vehicle.
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Camera>() != null && o.GetComponent<Camera>().enabled && o.GetComponent<Camera>() != Camera.main))
				output.WriteLine("camera: " + go.name + (vehicle == null ? " at " + go.transform.position : " at " + (go.transform.position - vehicle.transform.position) + " from the vehicle"));
			output.WriteLine("gui: " + string.Join(" ", GUI.LastFrameCaptions));
		}

		/// <summary>The vehicle's turned parts with their angles, and its emitters on or off.</summary>
		static string Parts(GameObject vehicle)
		{
			List<string> parts = new List<string>();
			foreach (Transform child in vehicle.transform)
			{
				ParticleEmitter emitter = child.GetComponent<ParticleEmitter>();
				if (emitter != null) parts.Add(child.name + (emitter.enabled ? " on" : " off"));
				else if (child.localRotation != Quaternion.identity) parts.Add(child.name + " " + child.localEulerAngles);
			}
			return parts.Count == 0 ? "" : " [" + string.Join(", ", parts) + "]";
		}

		static string Describe(GameObject go)
		{
			List<string> children = new List<string>();
			foreach (Transform child in go.transform)
				if (child.gameObject.activeInHierarchy) children.Add(Describe(child.gameObject));
			return children.Count == 0 ? go.name : go.name + " [" + string.Join(", ", children) + "]";
		}
	}
}
