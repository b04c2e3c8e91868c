// Stand-in for the Unity engine: the part of its API that the game's scripts call, and a plain frame
// loop that runs them (Engine, driven by the host). There is no renderer, physics engine or device:
// what a player would see or hear is written to standard output, Debug output to standard error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// Only a null reference is false here; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = new Transform();
			if (types.Contains(typeof(RectTransform))) transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
			foreach (Type type in types.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(type);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool wasActive = active;
			active = value;
			// Awake runs when the object becomes active in the hierarchy, but no OnEnable or
			// OnDisable is ever sent, unlike Unity.
			if (!wasActive && activeInHierarchy) Engine.Awaken(transform);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) Engine.Awaken(transform);
			return component;
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage(string methodName)
		{
			// A message no script has is skipped silently; Unity by default logs an error when a
			// message has no receiver.
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>()) Engine.Send(script, methodName);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag not in any list just finds nothing and gives null; Unity throws for a tag that
			// is not defined.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Time.time + time });
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.invokes.Exists(c => c.target == this && c.method == methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(r);
			Engine.Step(r);
		}

		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Only the local position is kept, so the world position moves with the new
				// parent; Unity's parent setter keeps the world position.
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string part in path.Split('/'))
			{
				found = found.children.Find(c => c.name == part);
				if (found == null) return null;
			}
			return found;
		}

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(eulers);
			else rotation = Quaternion.Euler(eulers) * rotation;
		}

		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class RectTransform : Transform { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return MathF.Sqrt(sqrMagnitude); } }
		public Vector3 normalized { get { return magnitude > 1e-5f ? this / magnitude : zero; } }
		public void Normalize() { this = normalized; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + toTarget / distance * maxDistanceDelta;
		}

		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		static Quaternion AngleAxis(float degrees, Vector3 axis)
		{
			float half = degrees * Mathf.Deg2Rad / 2;
			return new Quaternion(axis.x * MathF.Sin(half), axis.y * MathF.Sin(half), axis.z * MathF.Sin(half), MathF.Cos(half));
		}

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler(Vector3 e)
		{
			return AngleAxis(e.y, Vector3.up) * AngleAxis(e.x, new Vector3(1, 0, 0)) * AngleAxis(e.z, Vector3.forward);
		}

		public Vector3 eulerAngles
		{
			get
			{
				float ex = MathF.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1));
				float ey = MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float ez = MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Mathf.Repeat(ex * Mathf.Rad2Deg, 360), Mathf.Repeat(ey * Mathf.Rad2Deg, 360), Mathf.Repeat(ez * Mathf.Rad2Deg, 360));
			}
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler(new Vector3(-MathF.Asin(f.y) * Mathf.Rad2Deg, MathF.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0));
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f, Rad2Deg = 180f / MathF.PI;
		public static float Sin(float f) { return MathF.Sin(f); }
		public static float Cos(float f) { return MathF.Cos(f); }
		public static float Sqrt(float f) { return MathF.Sqrt(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0, 1); }
		public static float Repeat(float t, float length) { return Clamp(t - MathF.Floor(t / length) * length, 0, length); }

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			if (delta > 180) delta -= 360;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return max > min ? random.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts a fixed 0.02 s times timeScale, unlike Unity's measured frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
		public static float time { get; internal set; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode pressed;
		public static bool GetKeyDown(KeyCode key) { return key == pressed; }
		/// <summary>
		/// Up is reported on the same frame as down, whereas Unity reports it on the frame the key
		/// is released.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return key == pressed; }
		public static float GetAxis(string axisName) { return axisName == "Horizontal" ? Engine.tilt : 0; }
		public static Vector3 acceleration { get { return new Vector3(Engine.tilt, 0, 0); } }
	}

	public static class Application
	{
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get { return Engine.sceneIndex; } }
		public static string loadedLevelName { get { return Engine.scenes[Engine.sceneIndex].name; } }
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void LoadLevel(string name) { Engine.pendingLoad = Engine.IndexOf(name); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation load = new AsyncOperation { scene = Engine.IndexOf(name) };
			Engine.loads.Add(load);
			return load;
		}

		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.quit = true;
			Console.WriteLine("quit");
		}
	}

	public class AsyncOperation
	{
		internal int scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Kept in a file under the user's local application data folder, as on a phone.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string File { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity3d", "PlayerPrefs.txt"); } }

		public static Dictionary<string, object> all
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					if (System.IO.File.Exists(File))
						foreach (string[] line in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')))
							prefs[line[1]] = line[0] == "int" ? int.Parse(line[2]) : line[2];
				}
				return prefs;
			}
		}

		public static int GetInt(string key) { return all.TryGetValue(key, out object value) && value is int i ? i : 0; }
		public static string GetString(string key) { return all.TryGetValue(key, out object value) && value is string s ? s : ""; }
		public static void SetInt(string key, int value) { all[key] = value; }
		public static void SetString(string key, string value) { all[key] = value; }
		public static void DeleteAll() { all.Clear(); }

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(File));
			System.IO.File.WriteAllLines(File, all.Select(p => (p.Value is int ? "int\t" : "string\t") + p.Key + "\t" + p.Value));
		}
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop; in Unity it turns false when the clip ends.
			isPlaying = true;
			Console.WriteLine("music started: " + name);
		}

		public void Stop()
		{
			if (isPlaying) Console.WriteLine("music stopped: " + name);
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			// Only the clip name is printed; volumeScale is ignored and isPlaying is unchanged.
			if (AudioListener.volume > 0) Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.TryGetValue(name, out int value) ? value : 0; }
	}

	public class Animation : Behaviour
	{
		public string playing { get; private set; }
		/// <summary>
		/// Any name plays and true is returned; Unity returns false for an animation the component
		/// does not have.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }
	public enum ForceMode { Force }

	/// <summary>A force changes the velocity, and the velocity moves the body each physics step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		/// <summary>
		/// Force counts per unit mass, with no gravity or drag, and ForceMode is ignored; Unity
		/// divides by the body's mass and applies gravity by default.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z)); }
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Material : Object { }

	public static class RenderSettings
	{
		public static bool fog;
		public static Material skybox;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>No Java VM here: a call prints the class, method and arguments that a phone would receive.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("Android call: " + className + "." + methodName + "(" + string.Join(", ", args).Replace("\n", "\\n") + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)new AndroidJavaObject(className);
		}
	}

	/// <summary>
	/// What the Unity player does around the scripts, for the host: the scene list, the frame loop,
	/// keys, tilt and collisions. A frame is 0.02 s of real time.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static float tilt;
		public static bool quit;
		internal static List<(string name, Action layout)> scenes;
		internal static int sceneIndex, pendingLoad = -1, frameCount;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		static bool layingOut;

		internal class Call { public MonoBehaviour target; public string method; public float due; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public int nextFrame; public float resumeAt; public AsyncOperation waitsFor; }

		public static IEnumerable<GameObject> sceneObjects { get { return objects; } }

		/// <summary>Takes the scene list in build order and loads scene 0.</summary>
		public static void Start(List<(string name, Action layout)> sceneList)
		{
			scenes = sceneList;
			Load(0);
		}

		public static GameObject Find(string name) { return objects.FirstOrDefault(o => o.name == name); }

		internal static int IndexOf(string name)
		{
			int index = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0) Console.Error.WriteLine("Scene '" + name + "' couldn't be loaded: it is not in the build settings");
			return index;
		}

		public static void Play(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / frameTime) && !quit; i++) Frame();
		}

		public static void PressKey(KeyCode key)
		{
			Input.pressed = key;
			Frame();
			Input.pressed = KeyCode.None;
		}

		public static void Collide(GameObject a, GameObject b)
		{
			Deliver(a, "OnCollisionEnter", new Collision { gameObject = b });
			Deliver(b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		public static void Trigger(GameObject a, GameObject b)
		{
			Deliver(a, "OnTriggerEnter", b.GetComponent<Collider>() ?? b.AddComponent<Collider>());
			Deliver(b, "OnTriggerEnter", a.GetComponent<Collider>() ?? a.AddComponent<Collider>());
		}

		static void Deliver(GameObject to, string message, object argument)
		{
			if (to.activeInHierarchy) foreach (MonoBehaviour script in to.components.OfType<MonoBehaviour>().ToArray()) Send(script, message, argument);
		}

		/// <summary>One frame; events (taps, collisions) come after the physics step, before Update.</summary>
		public static void Frame(Action events = null)
		{
			frameCount++;
			foreach (MonoBehaviour script in Scripts().Where(s => s.awoken && !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour script in Scripts().Where(s => s.started)) Send(script, "FixedUpdate");
				foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b).ToArray())
					body.transform.position += body.velocity * Time.deltaTime;
			}
			if (events != null) events();
			foreach (MonoBehaviour script in Scripts().Where(s => s.started)) Send(script, "Update");
			Time.time += Time.deltaTime;
			foreach (Call call in invokes.Where(c => c.due <= Time.time).OrderBy(c => c.due).ToArray())
				if (invokes.Remove(call)) Send(call.target, call.method);
			foreach (Routine routine in routines.ToArray())
				if (routine.nextFrame <= frameCount && routine.resumeAt <= Time.time && (routine.waitsFor == null || routine.waitsFor.isDone)) Step(routine);
			foreach (AsyncOperation load in loads.ToArray())
			{
				load.progress = Math.Min(1, load.progress + 0.25f);
				if (load.progress < 1) continue;
				load.isDone = true;
				pendingLoad = load.scene;
			}
			if (pendingLoad >= 0) Load(pendingLoad);
		}

		// The scripts of active objects that are enabled, as the frame begins.
		static MonoBehaviour[] Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToArray();
		}

		static void Load(int index)
		{
			pendingLoad = -1;
			objects = new List<GameObject>();
			invokes.Clear();
			routines.Clear();
			loads.Clear();
			EventSystems.EventSystem.current.SetSelectedGameObject(null);
			sceneIndex = index;
			layingOut = true;
			scenes[index].layout();
			layingOut = false;
			Console.WriteLine("scene loaded: " + scenes[index].name);
			foreach (GameObject root in objects.Where(o => o.transform.parent == null && o.activeSelf).ToArray()) Awaken(root.transform);
		}

		// Awake, once, for the scripts of an object that is active in the scene and of its active children.
		internal static void Awaken(Transform root)
		{
			if (layingOut) return;
			foreach (MonoBehaviour script in root.gameObject.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToArray())
			{
				script.awoken = true;
				Send(script, "Awake");
			}
			for (int i = 0; i < root.childCount; i++)
				if (root.GetChild(i).gameObject.activeSelf) Awaken(root.GetChild(i));
		}

		internal static void Step(Routine routine)
		{
			if (!routine.owner.gameObject.activeInHierarchy || !Run(() => routine.body.MoveNext()))
			{
				routines.Remove(routine);
				return;
			}
			routine.nextFrame = frameCount + 1;
			routine.waitsFor = routine.body.Current as AsyncOperation;
			if (routine.body.Current is WaitForSeconds wait) routine.resumeAt = Time.time + wait.seconds;
		}

		// Calls a script's method by name, private ones too; an exception is logged and the frame goes on.
		internal static void Send(MonoBehaviour script, string method, object argument = null)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) Run(() => found.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { argument }) != null);
		}

		static bool Run(Func<bool> callback)
		{
			try
			{
				return callback();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e is TargetInvocationException ? e.InnerException : e);
				return false;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return Application.LoadLevelAsync(sceneName); }
		public static Scene GetActiveScene() { return new Scene { buildIndex = Application.loadedLevel }; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem();
		public GameObject currentSelectedGameObject { get; private set; }
		public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
	}
}
