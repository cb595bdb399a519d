// Stand-in for Unity's UnityEngine.GUITexture.
namespace UnityEngine;

public class GUITexture : Behaviour { }
