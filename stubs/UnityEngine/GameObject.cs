// Stand-in for Unity's UnityEngine.GameObject: the engine is not here (see Engine.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {
	/// <summary>
	/// Any tag is accepted here, unlike Unity, which throws when a tag not defined in the project
	/// is set.
	/// </summary>
	public string tag = "Untagged";
	bool active = true;
	internal readonly List<Component> components = new List<Component>();
	// Every transform is a RectTransform, so GetComponent<RectTransform> finds it on UI objects.
	public Transform transform { get; }

	public GameObject(string name) {
		this.name = name;
		transform = new RectTransform { gameObject = this };
		Engine.objects.Add(this);
	}

	public GameObject gameObject { get { return this; } }
	public bool activeSelf { get { return active; } }
	public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
	/// <summary>
	/// Only flips the flag, unlike Unity, which also calls OnEnable or OnDisable at once.
	/// </summary>
	public void SetActive(bool value) { active = value; }
	public bool CompareTag(string value) { return tag == value; }

	/// <summary>
	/// No Awake runs here; it waits for the next Engine.Frame, while Unity calls Awake inside
	/// AddComponent on an active object.
	/// </summary>
	public T AddComponent<T>() where T : Component {
		T component = Activator.CreateInstance<T>();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	internal IEnumerable<T> GetComponents<T>() { return components.Prepend(transform).OfType<T>(); }
	public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }
	public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
	public T[] GetComponentsInChildren<T>() { return Hierarchy().SelectMany(g => g.GetComponents<T>()).ToArray(); }

	public T GetComponentInParent<T>() {
		for (Transform t = transform; t != null; t = t.parent) {
			T found = t.gameObject.GetComponent<T>();
			if (found != null) return found;
		}
		return default(T);
	}

	// Calls the method, private ones too, on each MonoBehaviour, as the engine sends its messages.
	public void SendMessage(string methodName, object value = null) {
		foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>().ToList()) Engine.Call(behaviour, methodName, value);
	}

	public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(g => g.name == name); }
	public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
	public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Active().Where(g => g.tag == tag).ToArray(); }

	internal IEnumerable<GameObject> Hierarchy() {
		return new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Hierarchy()));
	}

	internal GameObject Copy(Transform parent) {
		GameObject copy = new GameObject(name) { tag = tag, active = active };
		copy.transform.parent = parent;
		copy.transform.localPosition = transform.localPosition;
		copy.transform.localRotation = transform.localRotation;
		foreach (Component c in components) {
			Component k = (Component)c.Clone();
			k.gameObject = copy;
			copy.components.Add(k);
		}
		foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
		return copy;
	}

	internal override void Remove() {
		foreach (GameObject g in Hierarchy().ToList()) {
			g.destroyed = g.transform.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			Engine.objects.Remove(g);
		}
		transform.parent = null;
	}
}
