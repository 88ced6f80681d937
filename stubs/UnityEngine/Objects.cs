// Stand-in for the engine's objects and components (UnityEngine): only the members the scripts call, plus
// what the host reads and sets. No rendering, no full physics: colliders are circles (see Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		//the object leaves the scene at the end of the frame
		public static void Destroy(Object obj)
		{
			if (obj != null)
				obj.destroyed = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject go = original as GameObject;
			// Only a GameObject can be copied here: a component passed in leaves go null and the
			// call fails, while Unity copies the component's whole object and returns the matching
			// component of the copy.
			return go.Copy(go.transform.position, go.transform.rotation) as T;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// A component passed here fails on the cast, while Unity also accepts a component and
			// copies the object it belongs to.
			return ((GameObject)original).Copy(position, rotation);
		}

		/// <summary>
		/// Here only a null reference gives false, so an object marked destroyed still tests true,
		/// while Unity's test also gives false for an object that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object obj) => (object)obj != null;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		//the Transform comes first
		public List<Component> components = new List<Component>();

		public Transform transform => (Transform)components[0];

		//a new object is in the current scene; Engine.Prefab makes one outside it
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			foreach (Type type in components)
				AddComponent(type);
			Engine.scene.Add(this);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject Find(string name) => Engine.scene.Find(go => go.name == name);

		public static GameObject FindWithTag(string tag) => Engine.scene.Find(go => go.tag == tag);

		//a copy in the scene, with a copy of each component, woken at once
		internal GameObject Copy(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag };
			copy.components = components.ConvertAll(component => component.CopyTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour script in copy.components.OfType<MonoBehaviour>())
				Engine.Send(script, "Awake");
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Later(this, time, () => Engine.Send(this, methodName), methodName);
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.Invoking(this, methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		//along the object's own axes
		public void Translate(float x, float y, float z)
		{
			position += rotation.Turn(new Vector3(x, y, z));
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(0, 0, rotation.eulerAngles.z + eulers.z);
		}
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			return integers.GetValueOrDefault(name);
		}

		internal override Component CopyTo(GameObject owner)
		{
			Animator copy = (Animator)base.CopyTo(owner);
			copy.integers = new Dictionary<string, int>(integers);
			return copy;
		}
	}

	public class Camera : Behaviour
	{
		public float depth;
		public float orthographicSize = 5;

		//orthographic: the offset from the screen's centre, scaled to world units
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float scale = orthographicSize / (Screen.height / 2f);
			return transform.position + new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, position.z);
		}
	}

	public class Canvas : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public float spotAngle = 30;
		public float range = 10;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		//what the renderer covers, set by the host
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		//no speaker here: the clip's name is printed
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (!AudioListener.pause)
				Console.WriteLine("sound: " + clip.name);
		}
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}
}
