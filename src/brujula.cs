/*
 * Turns this object every frame so its forward axis points at target.
 */
using UnityEngine;

public class brujula : MonoBehaviour {

	public Transform target;

	
	public void Start () {
	
	}
	
	public void Update () {
		transform.LookAt(target);
	}
}
