using UnityEngine;

/// <summary>
/// Base of the game's managers: Instance is the scene's T, or a new GameObject holding one where
/// the scene has none.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour {

	static T instance;

	public static T Instance{
		get{
			if(instance == null){
				instance = FindObjectOfType<T>();
				if(instance == null){
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
