/*
 * On trigger entry it plays its sound, then shows aTexture full-screen; one second later the
 * overlay stops, and 0.3 seconds after that activo replaces desactivo and this object is
 * destroyed.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof (AudioSource))] //To play sounds

public class imagenaparece : MonoBehaviour {
	public bool flame;
	public Texture aTexture;
	
	public GameObject activo;
	public GameObject desactivo;

	public void Start () {
	
	}
	
    	public IEnumerator OnTriggerEnter () {
    		audio.Play();
			yield return new WaitForSeconds(0.1f);
    		flame=true;
    	}
	
	public void OnGUI () {
	if(flame==true)
		{
		if (aTexture)
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), aTexture, ScaleMode.StretchToFill, true, 10.0F);
		// Started again on every OnGUI call while flame is set.
		StartCoroutine(loadingTimer());
		}
	}
	
	
	
	public IEnumerator loadingTimer () {
		
		yield return new WaitForSeconds(1);
	
		flame=false;
		
		yield return new WaitForSeconds(0.3f);
	
		desactivo.SetActive(false);
		activo.SetActive(true);
		
		Destroy(gameObject);
		audio.Stop();

	}
}
