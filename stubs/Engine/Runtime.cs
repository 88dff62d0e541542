// Stand-in for the Unity engine's player loop and services: frames, coroutines, Time, Input, GUI,
// Application, Debug, PlayerPrefs, Resources, SystemInfo, Screen and WWW, as the game's scripts
// call them. What the engine would show or do outside the scene is printed as a line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int yieldFrame;
		internal bool done;
	}

	// The player loop: the console builds the scene, then each Frame runs one frame of it.
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static float realtime;
		internal static TextWriter output = Console.Out;

		internal static void Report(string line) { output.WriteLine(line); }

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return objects.Where(go => !go.prefab && !go.destroyed).ToArray();
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Hierarchy(child.gameObject))
					yield return go;
		}

		internal static string PathOf(GameObject go)
		{
			Transform parent = go.transform.parent;
			return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
		}

		// A name with slashes is a path from a root object.
		internal static bool Matches(GameObject go, string name)
		{
			return name.IndexOf('/') < 0 ? go.name == name : "/" + PathOf(go) == (name.StartsWith("/") ? name : "/" + name);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found))
			{
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1)
						.OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				methods[key] = found;
			}
			return found;
		}

		// Sends a message by name, public or not; a method that returns IEnumerator starts as a
		// coroutine. An exception in a script is reported and the frame goes on, as in the engine.
		internal static bool Call(MonoBehaviour script, string name, object value)
		{
			MethodInfo m = FindMethod(script.GetType(), name);
			if (m == null)
				return false;
			try
			{
				object result = m.Invoke(script, m.GetParameters().Length == 0 ? null : new object[] { value });
				if (result is IEnumerator)
					StartCoroutine(script, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				ReportError(e.InnerException, script.GetType().Name + "." + name);
			}
			return true;
		}

		static void ReportError(Exception e, string where)
		{
			Report("error: " + e.GetType().Name + ": " + e.Message + " (in " + where + ")");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
				{
					c.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				c.done = true;
				ReportError(e, c.owner.GetType().Name + " coroutine");
				return;
			}
			c.wait = c.routine.Current;
			c.yieldFrame = Time.frameCount;
			if (c.wait is WaitForSeconds)
				c.resumeAt = Time.time + ((WaitForSeconds)c.wait).seconds;
		}

		static bool Ready(Coroutine c, bool fixedStep)
		{
			if (c.wait is WaitForFixedUpdate)
				return fixedStep;
			if (fixedStep)
				return false;
			if (c.wait is WaitForSeconds)
				return Time.time >= c.resumeAt;
			if (c.wait is Coroutine)
				return ((Coroutine)c.wait).done;
			if (c.wait is WWW)
				return ((WWW)c.wait).Finish();
			return Time.frameCount > c.yieldFrame;
		}

		static void ResumeWaiting(bool fixedStep)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && !c.owner.destroyed && Ready(c, fixedStep))
					Resume(c);
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
		}

		static List<MonoBehaviour> Scripts(int stage)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
				if (go.active)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed && ((MonoBehaviour)c).stage == stage)
							found.Add((MonoBehaviour)c);
			return found;
		}

		// As in Unity, a per-frame message written as a coroutine is not called.
		static void Send(string message)
		{
			foreach (MonoBehaviour script in Scripts(2))
				if (script.enabled && !script.destroyed && FindMethod(script.GetType(), message)?.ReturnType != typeof(IEnumerator))
					Call(script, message, null);
		}

		// Scripts wake on the first frame their object is in the scene and active: every one gets
		// Awake, then Main (UnityScript's top-level code), then Start.
		static void Wake()
		{
			List<MonoBehaviour> waking = Scripts(0);
			foreach (MonoBehaviour script in waking)
				script.stage = 1;
			foreach (MonoBehaviour script in waking)
				Call(script, "Awake", null);
			foreach (MonoBehaviour script in waking)
				Call(script, "Main", null);
			foreach (MonoBehaviour script in Scripts(1))
				if (script.enabled)
				{
					script.stage = 2;
					Call(script, "Start", null);
				}
		}

		internal static void Frame()
		{
			Wake();
			// Exactly one FixedUpdate and one physics step run in each frame here, whereas Unity
			// runs as many fixed steps as the elapsed time calls for, possibly none in a frame.
			Send("FixedUpdate");
			foreach (GameObject go in SceneObjects())
				if (go.active && go.rigidbody != null)
					go.rigidbody.Step(Time.fixedDeltaTime);
			ResumeWaiting(true);
			Send("Update");
			ResumeWaiting(false);
			Send("LateUpdate");
			Send("OnGUI");
			foreach (Object o in destroyQueue.ToArray())
				DestroyNow(o);
			destroyQueue.Clear();
			Input.EndFrame();
			GUI.pressed = null;
			Time.frameCount++;
			Time.time += Time.deltaTime;
			Time.fixedTime += Time.fixedDeltaTime;
			realtime += 0.02f;
		}

		static void DestroyNow(Object o)
		{
			if (o is GameObject)
			{
				GameObject go = (GameObject)o;
				foreach (GameObject part in Hierarchy(go).ToArray())
				{
					part.destroyed = true;
					foreach (Component c in part.components)
						c.destroyed = true;
					objects.Remove(part);
				}
				go.transform.parent = null;
			}
			else if (o is Component)
			{
				o.destroyed = true;
				((Component)o).gameObject.components.Remove((Component)o);
			}
		}

		// Copies an object with its children and components; references inside the copy that
		// pointed at the original's parts point at the copy's own.
		internal static Object Clone(Object original)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (Object part in map.Values.ToArray())
				if (part is Component && !(part is Transform))
					for (Type t = part.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							Object value = f.GetValue(part) as Object;
							if (!ReferenceEquals(value, null) && map.ContainsKey(value))
								f.SetValue(part, map[value]);
						}
			copy.name = source.name + "(Clone)";
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { active = source.active, tag = source.tag };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed)
				{
					// Fields are copied shallowly, so an array or list field stays shared between
					// the original and the copy, whereas Unity's Instantiate gives the copy its
					// own values of the serialized fields.
					Component part = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
					part.gameObject = copy;
					if (part is MonoBehaviour)
						((MonoBehaviour)part).stage = 0;
					copy.components.Add(part);
					map[c] = part;
				}
			foreach (Transform child in source.transform.children.ToArray())
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float time;
		public static float fixedTime;
		public static int frameCount;

		/// <summary>
		/// Fixed at 0.02 seconds scaled by timeScale, whereas Unity measures the real length of
		/// each frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		/// <summary>
		/// Scaled by timeScale and not settable here, whereas in Unity fixedDeltaTime is a settable
		/// step length that timeScale leaves unchanged.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f * timeScale; } }
	}

	public enum KeyCode { V }

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static string typed = string.Empty;

		internal static void Press(string name, bool pressed)
		{
			if (pressed && held.Add(name))
				down.Add(name);
			if (!pressed && held.Remove(name))
				up.Add(name);
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			typed = string.Empty;
		}

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetButtonUp(string name) { return up.Contains(name); }
		/// <summary>
		/// No smoothing is applied, so this gives the raw value the console set, whereas Unity
		/// eases keyboard axes toward their target.
		/// </summary>
		public static float GetAxis(string name) { return GetAxisRaw(name); }
		public static float GetAxisRaw(string name)
		{
			float value;
			return axes.TryGetValue(name, out value) ? value : 0f;
		}
		public static bool anyKey { get { return held.Count > 0 || typed.Length > 0; } }
		public static string inputString { get { return typed; } }
	}

	public static class GUI
	{
		internal static string pressed;
		public static GUISkin skin;

		// True once, for the label the console pressed.
		public static bool Button(Rect position, string text)
		{
			// The position is ignored and nothing is drawn; this is true only when the label
			// equals the one the console pressed, whereas Unity's button draws itself and is true
			// on a mouse click inside it.
			if (text != pressed)
				return false;
			pressed = null;
			return true;
		}

		/// <summary>
		/// Empty body: nothing is drawn, unlike Unity's GUI.Box.
		/// </summary>
		public static void Box(Rect position, string text, string style) { }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed fields here, whereas Unity's Screen.width and Screen.height are read-only
		/// properties that give the real resolution.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class SystemInfo
	{
		public static bool supportsImageEffects = true;
		public static bool supportsShadows = true;
	}

	public static class Application
	{
		/// <summary>
		/// Only prints a line and the current scene stays, whereas Unity replaces the scene with
		/// the named one.
		/// </summary>
		public static void LoadLevel(string name) { Engine.Report("load: " + name); }
		public static void LoadLevel(int index) { Engine.Report("load: " + index); }
		/// <summary>
		/// Only prints a line and the program keeps running, whereas Unity closes the player.
		/// </summary>
		public static void Quit() { Engine.Report("quit"); }
		public static void OpenURL(string url) { Engine.Report("url: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("log: " + message); }
	}

	public static class Gizmos
	{
		/// <summary>
		/// Empty body: no icon is drawn.
		/// </summary>
		public static void DrawIcon(Vector3 center, string name) { }
	}

	// Assets are not shipped: a loaded resource is a blank placeholder clip named by its path.
	public static class Resources
	{
		/// <summary>
		/// Every path gives a new AudioClip, whereas Unity's Resources.Load gives null for a path
		/// with no asset and otherwise the asset of its own type.
		/// </summary>
		public static Object Load(string path) { return new AudioClip { name = path }; }
	}

	// Kept in PlayerPrefs.txt in the working directory, one "key=value" a line, so the values last
	// between runs.
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (System.IO.File.Exists(File))
				foreach (string line in System.IO.File.ReadAllLines(File))
					if (line.Contains("="))
						prefs[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			return prefs;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString(CultureInfo.InvariantCulture);
			// The file is rewritten on every SetInt, whereas Unity keeps prefs in memory until
			// they are saved or the player quits.
			System.IO.File.WriteAllLines(File, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}
	}

	// A real HTTP GET. The environment variable WWW_HOST (host:port) points every request's host at
	// another server, such as the game server's stand-in on this machine.
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;
		string failure;

		public WWW(string url)
		{
			string host = Environment.GetEnvironmentVariable("WWW_HOST");
			if (!string.IsNullOrEmpty(host))
			{
				UriBuilder uri = new UriBuilder(url);
				uri.Host = host.Split(':')[0];
				uri.Port = host.Contains(":") ? int.Parse(host.Split(':')[1]) : 80;
				url = uri.Uri.ToString();
			}
			request = Fetch(url);
		}

		async Task<string> Fetch(string url)
		{
			try
			{
				HttpResponseMessage response = await client.GetAsync(url);
				if (!response.IsSuccessStatusCode)
					failure = ((int)response.StatusCode) + " " + response.ReasonPhrase;
				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception e)
			{
				failure = e.Message;
				return string.Empty;
			}
		}

		// The console runs frames faster than the network answers, so a coroutine waiting on a
		// request resumes once the request is done.
		internal bool Finish()
		{
			// Blocks the whole frame until the response arrives, whereas in Unity a coroutine
			// yielding a WWW resumes on some later frame once isDone is true; the error property
			// here blocks the same way.
			request.Wait();
			return true;
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string text { get { return request.Result; } }
		public string data { get { return text; } }
		public string error { get { Finish(); return failure; } }
	}
}
