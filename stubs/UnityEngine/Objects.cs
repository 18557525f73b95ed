// A plain stand-in of the Unity engine, not the engine: the objects and components the game's scripts use.
// Scenes are flat here (no parent objects), so an object's local and world values are the same.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Host.Objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>
		/// A Transform added here (a RectTransform) takes the place of the object's transform.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			if (component is Transform added) {
				components.Remove (transform);
				transform = added;
			}
			components.Add (component);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.Objects.FindAll (o => o.active && o.tag == tag).ToArray ();
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Host.Schedule (this, methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke (string methodName)
		{
			Host.Cancel (this, methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// The engine reaches Awake, Start, Update, the trigger and collision messages and invoked methods by
		/// name, private or not; a script without the method ignores the message.
		/// </summary>
		internal void Send (string message, params object[] args)
		{
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, args);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		/// <summary>
		/// Turns the object so that its forward axis (z) points at the point.
		/// </summary>
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float pitch = -System.MathF.Atan2 (d.y, System.MathF.Sqrt (d.x * d.x + d.z * d.z));
			localRotation = Quaternion.Euler (pitch * Quaternion.Degrees, System.MathF.Atan2 (d.x, d.z) * Quaternion.Degrees, 0);
		}

		/// <summary>
		/// The position turns by angle degrees about the axis through point, and the facing turns with it.
		/// </summary>
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			localRotation = turn * localRotation;
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioSource : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class Sprite
	{
		public string name;
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute
	{
	}

	public enum KeyCode
	{
		Escape
	}

	public enum RuntimePlatform
	{
		Android
	}
}
