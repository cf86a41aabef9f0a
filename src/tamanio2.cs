/*
 * Shows full-screen images chosen by the normal, salida and fantasmas flags, which nothing here
 * changes. A tap whose ray hits this object's collider turns toque2 on, and the next tap anywhere
 * turns it off. OnGUI draws only while toque2 is set.
 */
using UnityEngine;

public class tamanio2 : MonoBehaviour {
	//// <summary>
	////  _C texture_
	//// </summary>
	public Texture cTexture = 	null;
	
	//// <summary>
	////  _D texture_
	//// </summary>
	public Texture dTexture = 	null;
	
	//// <summary>
	////  _E texture_
	//// </summary>
	public Texture eTexture = 	null;
	
	//// <summary>
	////  The _Toque_
	//// </summary>
	public bool toque2 = false;
	
	public bool normal = false;
	
	public bool fantasmas = false;
	
	public bool salida = false;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(Input.touchCount > 0) {
			var t = Input.GetTouch(0);
			// Only the Began phase of the first touch counts, so one tap flips toque2 once instead
			// of every frame the finger is held.
			if(t.phase == TouchPhase.Began) {
				if(!toque2) {
					var ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					var hit = new RaycastHit();
					if(Physics.Raycast(ray, out hit) && (hit.collider.gameObject == gameObject)) {
						toque2 = true;
					}
				} else {
					toque2 = false;
				}
			}
		}
	}
	
	public virtual void OnGUI() {
		var isTrue = true;
		if(toque2 == isTrue) {
			if(normal == isTrue) {
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), cTexture, ScaleMode.StretchToFill, true, 10.0f);
			}
			// Draws run in order, so with several flags set, dTexture covers cTexture and eTexture
			// covers both.
			if(salida == isTrue) {
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), dTexture, ScaleMode.StretchToFill, true, 10.0f);
			}
			if(fantasmas == isTrue) {
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), eTexture, ScaleMode.StretchToFill, true, 10.0f);
			}
		}
	}
}
