/*
 * Uses droga as the camera's field of view; the first time it exceeds 60, overheating drops from
 * 100 at 5 per second, so 20 seconds, then droga falls back to 60 and all counters reset.
 */
using UnityEngine;

public class drogas : MonoBehaviour {
	public float overheating= 100;
	public int droga=60;
	public int drogado;
	public bool comprobacion = true;
	
	
	public void Start () {
	
	}
	
	public void Update () {
	
		if(comprobacion ==true)
			if(droga>60)
			{
				drogado=2;//está drogado
				comprobacion = false;
			}
		if(drogado==2)
			loadingTimer();

		if(drogado==1)
			loadingTimer2();

		camera.fieldOfView=droga;
	}
	
	public void loadingTimer () {
		
		overheating -= 5*Time.deltaTime;

		if(overheating<=0)
		{
			drogado=1;
		}
	}
	public void loadingTimer2 () {
		
		droga = (int)(droga - 4*Time.deltaTime);

		if(droga<=60)
		{
			overheating = 100;
			drogado=0;
			droga = 60;
		}
	}

}
