// Stand-ins for Unity's components: Unity is the host and is not rebuilt; only what the game calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				on = value;
				if (this is MonoBehaviour)
					Engine.Wake((MonoBehaviour)this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;
		internal List<Routine> routines = new List<Routine>();

		// Runs the routine to its first yield at once, then on after Update as it waits.
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine();
			r.body = routine;
			routines.Add(r);
			Engine.Step(this, r);
		}

		// Stops only a coroutine started with this same enumerator.
		public void StopCoroutine(IEnumerator routine)
		{
			routines.RemoveAll(r => r.body == routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	internal class Routine
	{
		public IEnumerator body;
		public double gameAt, realAt;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
		}

		public void SetParent(Transform value)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null)
				value.children.Add(this);
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// Over direct children only, as in Unity.
		public Transform Find(string name)
		{
			return children.Find(t => t.gameObject.name == name);
		}

		// World position is the parent's plus the local one; rotation and scale are left aside.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = eulerAngles }; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}
