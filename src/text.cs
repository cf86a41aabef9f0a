/*
 * Rescales this GUIText once at start, treating its font size and pixel offset as values for a
 * 248-pixel-high screen and scaling them in proportion to Screen.height.
 */
using UnityEngine;

public class text : MonoBehaviour {
	//// <summary>
	////  _Fsize_
	//// </summary>
	public int fsize = 0;
	
	//// <summary>
	////  _X_
	//// </summary>
	public int x = 0;
	
	//// <summary>
	////  _Y_
	//// </summary>
	public int y = 0;
	
	public virtual void Start() {
		x = (int)(Screen.height / (248 / GetComponent<GUIText>().guiText.pixelOffset.x));
		y = (int)(Screen.height / (248 / GetComponent<GUIText>().guiText.pixelOffset.y));
		// For example, fontSize 12 on a 496-pixel screen gives 496 / (248 / 12) = 24; the 248f
		// keeps the inner division from truncating to an integer.
		fsize = (int)(Screen.height / (248f / GetComponent<GUIText>().guiText.fontSize));
		GetComponent<GUIText>().guiText.fontSize = (int)fsize;
		var v2 = GetComponent<GUIText>().guiText.pixelOffset;
		v2.x = (int)x;
		GetComponent<GUIText>().guiText.pixelOffset = v2;
		var v3 = GetComponent<GUIText>().guiText.pixelOffset;
		v3.y = (int)y;
		GetComponent<GUIText>().guiText.pixelOffset = v3;
	}
}
