/*
 * At start, keeps this GUITexture's inset position but scales its width and height by
 * Screen.height / 248, so the image size follows screen height.
 */
using UnityEngine;

public class texture2 : MonoBehaviour {
	//// <summary>
	////  _Width_
	//// </summary>
	public int width = 0;
	
	//// <summary>
	////  _Height_
	//// </summary>
	public int height = 0;
	
	public int x = 0;
	
	public int y = 0;
	
	public virtual void Start() {
		x = (int)(GetComponent<GUITexture>().guiTexture.pixelInset.x);
		y = (int)(GetComponent<GUITexture>().guiTexture.pixelInset.y);
		// For example, width 62 on a 744-pixel screen gives 744 / (248 / 62) = 186.
		width = (int)(Screen.height / (248 / GetComponent<GUITexture>().guiTexture.pixelInset.width));
		height = (int)(Screen.height / (248 / GetComponent<GUITexture>().guiTexture.pixelInset.height));
		GetComponent<GUITexture>().guiTexture.pixelInset = new Rect(x, y, width, height);
	}
}
