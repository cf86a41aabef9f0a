/*
 * Each frame, while the attached NavMeshAgent is enabled, resets its destination to Jugador's
 * current position so it keeps following a moving target.
 */
using UnityEngine;

public class seguirpj : MonoBehaviour {
	//// <summary>
	////  The _Jugador_
	//// </summary>
	public Transform Jugador = 	null;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		var isEnaled = true;
		if(GetComponent<NavMeshAgent>().enabled == isEnaled) {
			GetComponent<NavMeshAgent>().destination = Jugador.position;
		}
	}
}
