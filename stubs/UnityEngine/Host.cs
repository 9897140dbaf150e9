// Stand-in member, not Unity's API: the host's part of the stand-in engine. It registers the
// scenes in build order, runs frames, feeds input and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> coroutines = new List<Pending>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static bool building;
		internal static int? pendingLevel;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// Registers a scene at the next build index; its builder creates the scene's objects.
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static void Reset()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear(); pendingDestroy.Clear(); invokes.Clear(); coroutines.Clear(); scenes.Clear();
			pendingLevel = null;
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Screen.width = 800; Screen.height = 480;
			Time.Reset(); Input.Reset(); PlayerPrefs.DeleteAll(); Resources.cache.Clear();
		}

		// One frame: pending load, time, Start, Update, due Invokes and coroutines, LateUpdate,
		// OnGUI, end-of-frame destroys, then one-frame input is cleared.
		public static void Frame(float deltaTime = 1f / 32f)
		{
			if (pendingLevel.HasValue) Load(pendingLevel.Value);
			Time.Advance(deltaTime);
			foreach (MonoBehaviour b in Live()) if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live()) if (Runs(b) && b.started) Call(b, "Update");
			foreach (Pending p in invokes.ToList())
			{
				if (p.due > Time.now) continue;
				invokes.Remove(p);
				if (!p.owner.destroyed) Call(p.owner, p.method);
			}
			foreach (Pending p in coroutines.ToList())
			{
				if (p.owner.destroyed || !p.owner.gameObject.activeInHierarchy) coroutines.Remove(p);
				else if (p.due <= Time.now && !Step(p)) coroutines.Remove(p);
			}
			foreach (MonoBehaviour b in Live()) if (Runs(b) && b.started) Call(b, "LateUpdate");
			// Each behaviour's OnGUI runs once a frame here, after a GUI reset; Unity calls OnGUI
			// several times a frame, once per GUI event such as layout, repaint and each input
			// event.
			foreach (MonoBehaviour b in Live()) if (Runs(b) && b.started) { GUI.Reset(); Call(b, "OnGUI"); }
			foreach (Object o in pendingDestroy.ToList()) Remove(o);
			pendingDestroy.Clear();
			Input.EndFrame();
		}

		// Runs the given number of frames.
		public static void Frames(int count, float deltaTime = 1f / 32f)
		{
			for (int i = 0; i < count; i++) Frame(deltaTime);
		}

		public static void PointerDown(Vector2 screenPoint) { Input.pointer = screenPoint; Input.held = Input.down = true; }
		public static void PointerMove(Vector2 screenPoint) { Input.pointer = screenPoint; Input.moved = true; }
		public static void PointerUp() { Input.held = false; Input.up = true; }
		// Down in the next frame, up in the one after.
		public static void PressKey(KeyCode key) { Input.keyDown = key; }
		public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }
		public static void SetTilt(Vector3 acceleration) { Input.acceleration = acceleration; }
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }

		static IEnumerable<MonoBehaviour> Live() { return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()); }
		static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static void Load(int index)
		{
			pendingLevel = null;
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear(); invokes.Clear(); coroutines.Clear();
			Application.loadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			building = true;
			try { scenes[index].Value(); }
			finally { building = false; }
			foreach (GameObject o in objects.ToList()) o.AwakeAll();
		}

		/// <summary>
		/// Destroying here only marks and unlinks objects, children first; unlike Unity, no
		/// OnDisable or OnDestroy is called, neither here nor when Load discards a scene.
		/// </summary>
		static void Remove(Object o)
		{
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
				foreach (Component c in g.components) c.destroyed = true;
				g.transform.parent = null;
				objects.Remove(g);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		internal static bool Step(Pending p)
		{
			if (!p.routine.MoveNext()) return false;
			p.due = p.routine.Current is WaitForSeconds w ? Time.now + w.seconds : Time.now;
			return true;
		}

		internal static Type FindType(string name)
		{
			if (!types.TryGetValue(name, out Type type))
			{
				type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
					.First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
				types[name] = type;
			}
			return type;
		}

		// Calls a method by name, public or private, with the value when it takes one.
		internal static void Call(Component target, string methodName, object value = null)
		{
			string key = target.GetType().FullName + "." + methodName + (value == null ? "" : "(1)");
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == methodName && m.GetParameters().Length <= 1)
					.OrderByDescending(m => m.GetParameters().Length == (value == null ? 0 : 1)).FirstOrDefault();
				methods[key] = method;
			}
			if (method == null) return;
			// An exception thrown by a script method is rethrown with its original stack and ends
			// the frame, whereas Unity logs such an exception and goes on with the other scripts.
			try { method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}
}
