using UnityEngine;

public partial class credito : MonoBehaviour {
	
	// Phase 1 begins: ready the credits to run again.
	public void Activar1 () {
		activar1=false;
		activar2=true;
		esperar=false;
		esperar2=false;
		esperar3=false;
		also=true;
	}
	
	// Phase 2 begins: show the credits view; Wait3 turns the menu view back at the end.
	public void Activar2 () {
		activar2=false;
		camara.SetActive(true);
		camara2.SetActive(false);
		particulas.SetActive(false);
	}
}
