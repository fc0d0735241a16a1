// A stand-in for UnityEngine.Object: Unity is the host and is not rebuilt; only what the game calls.
using System;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull == bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Makes "<name>(Clone)" with the original's tag at that place.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.eulerAngles = rotation.eulerAngles;
			return clone;
		}

		// The object goes at the end of the frame, or after that many seconds of game time.
		public static void Destroy(Object obj, float t = 0)
		{
			GameObject go = obj as GameObject;
			if (go != null)
				Engine.Destroy(go, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.Objects())
			{
				Component component = go.activeInHierarchy ? go.GetComponent(type) : null;
				if (component != null)
					return component;
			}
			return null;
		}
	}
}
