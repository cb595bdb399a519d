// Stand-in for Unity's UnityEngine.RigidbodyConstraints.
namespace UnityEngine;

public enum RigidbodyConstraints { None, FreezeAll }
