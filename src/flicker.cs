/*
 * Loops forever, setting the light every flickerSpeed seconds.
 */
using UnityEngine;
using System.Collections;

public class flicker : MonoBehaviour {
	
	public float flickerSpeed = 0.07f;
	
	private int randomizer;
	
	public IEnumerator Start () {
	
		for(;;){
		
 
			if(randomizer == 0)
			light.enabled = false;
			else
			light.enabled = true;
			
			// Truncation yields 1 only for draws from 1 to 1.1, so the light is mostly off.
			randomizer = (int)Random.Range(0f,1.1f);
			
			//wait for the next flicker
			yield return new WaitForSeconds(flickerSpeed);
	

	}
}
}
