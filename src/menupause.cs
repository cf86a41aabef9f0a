/*
 * Drives an in-game pause menu drawn with immediate-mode GUI buttons. pausado freezes time, mutes
 * audio, disables the camera and the player's guitexture, hides right and left, and shows fondo;
 * reanudado reverses all of it. Setting pauseEnabled while empieza is true makes Update call
 * pausado, which clears empieza so it runs once per pause. While paused, the menu and diario flags
 * switch between the main button column and the book view with its exit button.
 */
using UnityEngine;

[System.Serializable]
public class menupause : MonoBehaviour {
	public bool pauseEnabled;
	public bool menu;
	public bool diario;
	public bool empieza;
	public bool mappa;
	public GameObject right2;
	public GameObject left2;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture textureexi;
	public GameObject kamara;
	public GameObject player;
	public GameObject book;
	public GameObject fondo;
	public GameObject right;
	public GameObject left;
	public int ancho5;
		public int alto5;
			public int ancho6;
				public int alto6;
				public int lado51;
				public int lado52;
				public int lado62;
				public int lado72;
				public int lado82;
				public int lado91;
				public int lado92;
	
	/// <summary>
	/// Defaults that Start overwrites with values scaled to the screen height.
	/// </summary>
	public menupause(){
		menu=true;

		ancho5=250;
		alto5=50;
		ancho6=35;
		alto6=35;
		lado51=150;
		lado52=110;
		lado62=60;
		lado72=10;
		lado82=40;
		lado91=165;
		lado92=115;
	}
	void Start () {
		reanudado();

	
		// Each size is Screen.height divided by a fixed factor and truncated. At a height of 1080,
		// alto5 becomes 1080/4.96 ≈ 217 and lado72 becomes 1080/24.8 ≈ 43.
		ancho5 = (int)(Screen.height /0.99f);
		alto5= (int)(Screen.height /4.96f);
		ancho6 = (int)(Screen.height /7.08f);
		alto6 = (int)(Screen.height /7.08f);
		lado51= (int)(Screen.height /1.65f);
		lado52= (int)(Screen.height /2.25f);
		lado62= (int)(Screen.height /4.13f);
		lado72= (int)(Screen.height /24.8f);
		lado82= (int)(Screen.height /6.2f);
		
		lado91= (int)(Screen.height /1.5f);
		lado92= (int)(Screen.height /2.16f);
	}
	
	void Update () {
		if(empieza==true && pauseEnabled == true)
			pausado();
	}
	void OnGUI(){
		// A fully transparent button background means only the textures show.
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		if(pauseEnabled == true)
		{
			if (this.menu == true)
			{
				if (GUI.Button(new Rect(Screen.width/2-lado51,Screen.height/2-lado52,ancho5,alto5), texture1))
					reanudado();
				if (GUI.Button(new Rect(Screen.width/2-lado51,Screen.height/2-lado62,ancho5,alto5), this.texture2))
				{
					diario = true;
					this.menu = false;
					book.SetActive (true);
				}
	
				if (GUI.Button(new Rect(Screen.width/2-lado51,Screen.height/2-lado72,ancho5,alto5), texture3))
				{
					// Restores timeScale and volume first, since both are global and would
					// otherwise stay at zero in the loaded scene.
					reanudado();
					Application.LoadLevel("Menu");
				}
	
				if(GUI.Button(new Rect(Screen.width/2-lado51,Screen.height/2+lado82,ancho5,alto5), texture4))
					Application.Quit();

			}
			if(diario == true)
			{
				if(GUI.Button(new Rect(Screen.width/2+lado91,Screen.height/2-lado92,ancho6,alto6), textureexi))
				{
						book.SetActive (false);
						diario = false;
						this.menu = true;
				}
			}
	 
	}}
	public void reanudado(){
		
		fondo.gameObject.SetActive (false);
		if(kamara.activeSelf == true)
						kamara.GetComponent<Camera>().enabled = true;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		player.GetComponent<guitexture>().enabled = true;
				right.SetActive (true);
				left.SetActive (true);
			pauseEnabled = false;
			empieza = true;
		
	}
	public void pausado(){
	
		if(kamara.activeSelf == true)
						kamara.GetComponent<Camera>().enabled = false;
		fondo.gameObject.SetActive (true);
		AudioListener.volume = 0;

		Time.timeScale = 0;
		player.GetComponent<guitexture>().enabled = false;	
		right.SetActive (false);
		left.SetActive (false);
		pauseEnabled = true;
		
		empieza = false;
		
		
	}
}
