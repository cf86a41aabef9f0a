/*
 * Each frame copies a target transform's position onto this object and, when faceForward is set,
 * its forward direction too.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {

	public Transform targetTransform;
	public bool faceForward;

	private Transform thisTransform;

	void Start () {
		thisTransform=transform;
	}
	void Update () {
		thisTransform.position=targetTransform.position;
		if (faceForward) thisTransform.forward=targetTransform.forward;
	}

}
