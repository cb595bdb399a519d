// Stand-in for Unity's UnityEngine.Component: the engine is not here (see Engine.cs).
namespace UnityEngine;

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
	public bool CompareTag(string value) { return gameObject.CompareTag(value); }
	public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	/// <summary>
	/// Inactive children are searched too, unlike Unity's default, which skips them.
	/// </summary>
	public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

	internal override void Remove() {
		destroyed = true;
		gameObject.components.Remove(this);
	}
}
