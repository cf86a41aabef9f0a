/*
 * Toggles a full-screen image by touch: a first tap whose ray hits this object's collider turns
 * toque on, and OnGUI then stretches bTexture over the whole screen until the next tap.
 */
using UnityEngine;

public class tamanio : MonoBehaviour {
	//// <summary>
	////  _B texture_
	//// </summary>
	public Texture bTexture = 	null;
	
	//// <summary>
	////  The _Toque_
	//// </summary>
	public bool toque = false;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(Input.touchCount > 0) {
			var t = Input.GetTouch(0);
			if(t.phase == TouchPhase.Began) {
				if(!toque) {
					var ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
					var hit = new RaycastHit();
					if(Physics.Raycast(ray, out hit) && (hit.collider.gameObject == gameObject)) {
						toque = true;
					}
				} else {
					// Once the image is shown, any new touch anywhere hides it, with no raycast
					// needed.
					toque = false;
				}
			}
		}
	}
	
	public virtual void OnGUI() {
		var isTrue = true;
		if(toque == isTrue) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bTexture, ScaleMode.StretchToFill, true, 10.0f);
		}
	}
}
