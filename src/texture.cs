/*
 * Tiles the main and bump textures once per 10 units of local x scale.
 */
using UnityEngine;

public class texture : MonoBehaviour {
	
	public float scaleX;
	 
	public void Start  () 
	{	scaleX = this.transform.localScale.x/10;
		renderer.material.mainTextureScale = new Vector2 (scaleX, 1);
		renderer.material.SetTextureScale("_BumpMap", new Vector2 (scaleX, 1));
	}
}
