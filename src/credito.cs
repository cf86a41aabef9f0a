/*
 * Drives a timed camera sequence through flags checked in Update. With inicio false it waits three
 * seconds, tilts about x until the rotation's x component is no longer negative, waits three more,
 * then rolls about z until Wait3, six seconds later, switches to camara2 and shows particulas.
 */
using UnityEngine;
using System.Collections;

public partial class credito : MonoBehaviour {
	
	//1
	public bool inicio=true;
	public bool activar1=true;
	public bool activar2 = true;
	//2
	public bool esperar;
	public bool esperar2;
	public bool esperar3;
	public bool also=true;
	public GameObject camara;
	public GameObject camara2;
	public GameObject particulas;
	public Transform kamara;
	
	
	public void Start () {
	kamara = camara.transform;
	}
	
	public void Update () {
		

		if(inicio==true)
		{
		if(activar1==true)
			Activar1 ();
		}
		else
		{
		if(activar2==true)
		Activar2 ();
			
		// Wait is started on each frame until, three seconds later, it sets esperar.
		if(esperar==false)
		StartCoroutine( Wait());
		
		else
		{
			if(esperar2==false)
			if(transform.rotation.x<0)
			transform.Rotate(new Vector3(-1,0,0)*Time.deltaTime*10);
			else
			{
			esperar2=true;
			StartCoroutine(Wait2 ());
			}
	
		if(esperar3==true)
		{
		transform.Rotate(new Vector3(0,0,1)*Time.deltaTime*20);	
		// also makes Wait3 start only once.
		if(also==true)
		{
			StartCoroutine(Wait3 ());
			also=false;
		}
		}
		}
		}
		}
			
	IEnumerator Wait (){
		yield return new WaitForSeconds (3);
		esperar=true;
	}
	
	IEnumerator Wait2 (){
		yield return new WaitForSeconds (3);
		esperar3=true;
	}	
	
	
	IEnumerator Wait3 (){
		
		yield return new WaitForSeconds (6);
		esperar3=false;
		camara.SetActive(false);
		camara2.SetActive(true);
		particulas.SetActive(true);
		inicio=true;
		activar1=true;
		
	}
}
