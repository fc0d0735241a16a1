// A stand-in for UnityEngine.GameObject: Unity is the host and is not rebuilt; only what the game calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component>();
		internal bool keep;

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			Engine.Objects().Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Refresh(this, false);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component))
					return component;
			return null;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Engine.Refresh(this, true);
		}

		// Calls that method, public or not, on each of this object's scripts.
		public void SendMessage(string methodName, object value)
		{
			// When no script has the method, this stub does nothing, unlike Unity, which by
			// default logs an error for a message with no receiver.
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour script = component as MonoBehaviour;
				MethodInfo method = script == null ? null : Engine.Method(script.GetType(), methodName);
				if (method != null)
					Engine.Call(script, method, method.GetParameters().Length == 1 ? new object[] { value } : null);
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Objects())
				if (go.activeInHierarchy && go.name == name)
					return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			foreach (GameObject go in Engine.Objects())
				if (go.activeInHierarchy && go.tag == tag)
					return go;
			return null;
		}
	}
}
