// Stand-in for torchelight, a torch asset from Unity's asset store: src/ sets and reads its
// IntensityLight (0 is out).
using UnityEngine;

public class torchelight : MonoBehaviour {
	public float IntensityLight;
}
