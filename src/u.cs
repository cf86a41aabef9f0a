/*
 * Plays the attached AudioSource as a walking sound. Speed above 2 while grounded marks walking,
 * and speed below 2 marks stopped. The onn flag makes Play fire once per walk instead of every
 * frame.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class u : MonoBehaviour {
	//// <summary>
	////  _Walking speed_
	//// </summary>
	public float walkAudioSpeed = 0.7f;
	
	//// <summary>
	////  _Walking speed timer_
	//// </summary>
	public float walkAudioTimer = 0;
	
	//// <summary>
	////  The _IsWalking_
	//// </summary>
	public bool isWalking = false;
	
	//// <summary>
	////  The _IsStop_
	//// </summary>
	public bool isStop = false;
	
	public bool onn = true;
	
	public CharacterController controller;
	
	public virtual void Start() {
		controller = GetComponent<CharacterController>();
	}
	
	public virtual void Update() {
		var isTrue = true;
		if(controller.isGrounded) {
			if(controller.velocity.magnitude > 2.0) {
				isStop = false;
				isWalking = true;
			}
		}
		// A speed of exactly 2 changes neither flag, and fast motion while airborne keeps whatever
		// state was last set.
		if(controller.velocity.magnitude < 2.0) {
			isWalking = false;
			isStop = true;
		}
		if(isWalking == isTrue) {
			if(onn == isTrue) {
				audio.Stop();
				onn = false;
				audio.Play();
			}
		} else if(isStop == isTrue) {
			{
				audio.Stop();
				// Setting onn again lets the next walk restart the sound, and clearing isStop
				// makes this Stop run only once.
				onn = true;
				isStop = false;
			}
		}
	}
}
