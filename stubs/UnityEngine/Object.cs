// Stand-in for Unity's UnityEngine.Object: the engine is not here (see Engine.cs).
namespace UnityEngine;

public class Object {
	internal bool destroyed;
	string objectName;
	public virtual string name { get { return objectName; } set { objectName = value; } }

	// A destroyed object counts as null, as in Unity.
	public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
	public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
	public static bool operator !=(Object a, Object b) { return !(a == b); }

	internal Object Clone() { return (Object)MemberwiseClone(); }
	internal virtual void Remove() { destroyed = true; }

	public static void Destroy(Object obj, float t = 0) { Engine.Schedule(obj, t, false, obj.Remove); }

	public static Object Instantiate(Object original) {
		// Casts to GameObject, so cloning a component or any other Object throws in this stub;
		// Unity also takes a component and clones its whole GameObject.
		Transform source = ((GameObject)original).transform;
		return Instantiate(original, source.position, source.rotation);
	}

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject copy = ((GameObject)original).Copy(null);
		copy.name = original.name + "(Clone)";
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		Engine.AwakeAll(copy);
		return copy;
	}

	public static T FindObjectOfType<T>() where T : Object {
		foreach (GameObject g in Engine.Active()) {
			T found = g.GetComponent<T>();
			if (found != null) return found;
		}
		return null;
	}
}
