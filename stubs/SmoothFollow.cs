// Stand-in for the standard follow-camera script: the scripts only turn it on and off.
using UnityEngine;

public class SmoothFollow : MonoBehaviour { }
