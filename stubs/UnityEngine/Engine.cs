// Stand-in for the engine's player loop (UnityEngine): the scene, the scripts' messages, Invoke and
// coroutines, contacts of circle colliders and level loading, run one frame a call by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		//seconds a frame; a host may run another rate
		public static float frameTime = 0.02f;

		public static readonly List<GameObject> scene = new List<GameObject>();

		//what builds each level, registered by the host
		public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

		public static bool quit;

		internal static string level;

		private static int frame;

		private static readonly List<(MonoBehaviour script, Action action, float due, int frame, string name)> pending = new List<(MonoBehaviour, Action, float, int, string)>();

		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		private static readonly HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();

		public static GameObject Prefab(string name, params Type[] components)
		{
			GameObject prefab = new GameObject(name, components);
			scene.Remove(prefab);
			return prefab;
		}

		public static void Frame()
		{
			if (level != null)
				Load();
			frame++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
				if (started.Add(script))
					Send(script, "Start");
			if (Time.timeScale > 0)
			{
				// FixedUpdate runs once a frame with the frame's deltaTime in this stub, unlike
				// Unity, which runs it on a fixed timestep, zero or more times a frame.
				foreach (MonoBehaviour script in Scripts().Where(started.Contains))
					Send(script, "FixedUpdate");
				Contacts();
			}
			foreach (MonoBehaviour script in Scripts().Where(started.Contains))
				Send(script, "Update");
			foreach (var later in pending.ToList())
				if (later.frame < frame && Time.time >= later.due && pending.Remove(later))
					later.action();
			Input.down.Clear();
			scene.RemoveAll(go => go.destroyed);
			pending.RemoveAll(later => later.script.gameObject.destroyed);
		}

		//the message's method on the script, public or not; one that returns IEnumerator runs as a coroutine
		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method?.Invoke(script, args) is IEnumerator routine)
				Run(script, routine);
		}

		internal static void Later(MonoBehaviour script, float delay, Action action, string name = null)
		{
			pending.Add((script, action, Time.time + delay, frame, name));
		}

		internal static bool Invoking(MonoBehaviour script, string name)
		{
			return pending.Any(later => later.script == script && later.name == name);
		}

		//to the next yield; WaitForSeconds waits scaled time, anything else a frame
		internal static void Run(MonoBehaviour script, IEnumerator routine)
		{
			if (routine.MoveNext())
				Later(script, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Run(script, routine));
		}

		private static List<MonoBehaviour> Scripts()
		{
			return scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(script => script.enabled).ToList();
		}

		private static void Load()
		{
			string name = level;
			level = null;
			scene.Clear();
			pending.Clear();
			started.Clear();
			touching.Clear();
			Time.timeSinceLevelLoad = 0;
			builders[name]();
			foreach (MonoBehaviour script in Scripts())
				Send(script, "Awake");
		}

		//two circles touch when they overlap; each side is told of the other
		private static void Contacts()
		{
			List<CircleCollider2D> colliders = scene.SelectMany(go => go.components.OfType<CircleCollider2D>()).Where(collider => collider.enabled).ToList();
			touching.RemoveWhere(pair => !colliders.Contains(pair.Item1) || !colliders.Contains(pair.Item2));
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					CircleCollider2D a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject)
						continue;
					// Any two enabled circles on different objects meet in this stub, unlike
					// Unity, which sends contact messages only when at least one side has a
					// Rigidbody2D.
					bool touch = Vector2.Distance(a.transform.position, b.transform.position) < a.radius + b.radius;
					if (touch && touching.Add((a, b)))
						Touch(a, b, "Enter");
					else if (touch)
						Touch(a, b, "Stay");
					else if (touching.Remove((a, b)))
						Touch(a, b, "Exit");
				}
			}
		}

		private static void Touch(CircleCollider2D a, CircleCollider2D b, string phase)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			// A trigger pair gets only OnTriggerEnter2D in this stub, unlike Unity, which also
			// sends OnTriggerStay2D and OnTriggerExit2D.
			if (trigger && phase != "Enter")
				return;
			foreach ((CircleCollider2D self, CircleCollider2D other) in new[] { (a, b), (b, a) })
				foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(script, trigger ? "OnTriggerEnter2D" : "OnCollision" + phase + "2D", trigger ? other : new Collision2D { gameObject = other.gameObject });
		}
	}
}
