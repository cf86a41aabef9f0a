/*
 * On any trigger entry, launches both rockets along their local up axis at speed; a rocket above
 * height 20 is destroyed and replaced by an expl clone that is removed two seconds later.
 */
using UnityEngine;

public class fireworks : MonoBehaviour {
	
	public Rigidbody fire;
	public Rigidbody fire2;

	public int speed = 20;
	public GameObject expl;

	public void OnTriggerEnter (Collider other) 
	{
		fire.velocity = fire.transform.TransformDirection (new Vector3 (0, speed, 0));
		fire2.velocity = fire2.transform.TransformDirection (new Vector3 (0, speed, 0));
	
		if (fire.position.y > 20) 
		{
			Destroy (fire.gameObject);
			GameObject clone;
			clone = (GameObject)Instantiate(expl,fire.position,fire.rotation);
			Destroy(clone.gameObject,2);
		}
		if (fire2.position.y > 20) 
		{
			Destroy (fire2.gameObject);
			GameObject clone2;
			clone2 = (GameObject)Instantiate(expl,fire2.position,fire2.rotation);
			Destroy(clone2.gameObject,2);
		}
	}
}
