// Stand-in for Joystick, from Unity's mobile standard assets: src/ only enables it.
using UnityEngine;

public class Joystick : MonoBehaviour {
}
