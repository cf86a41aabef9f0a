/*
 * Lays out two on-screen joystick textures and draws a text overlay for the player object held in
 * jugador. Start scales every offset and size from Screen.height. It places this object's
 * GUITexture and otro's GUITexture side by side around the screen centre, then switches on their
 * Joystick components. Each frame, Update sets arma from whichever of palo, linterna or vision is
 * active on jugador's guitexture component. OnGUI then draws arma, puntualabe, pila or bateria,
 * and a torch hint. Each text is drawn twice, black then white, a few pixels apart. Start needs
 * otro, style and style2 assigned, and a GUITexture on both objects.
 */
using UnityEngine;

[System.Serializable]
public class joysticks : MonoBehaviour {
	
	// Get the GUITexture
	private GUITexture myGUITexture;
	/// <summary>
	/// GUITexture of otro, fetched in Start; myGUITexture is this object's own.
	/// </summary>
	private GUITexture myGUITexture2;
	
	public GameObject jugador;
	public GameObject otro;
	/// <summary>
	/// ancho and alto size both joystick textures; lado11 and lado12 are the horizontal and
	/// vertical offsets from screen centre used to place them.
	/// </summary>
	public int ancho;
    public int alto;
    public int lado11;
    public int lado12;
    public GUIStyle style;
    public GUIStyle style2;
    public int tamanio;
    /// <summary>
    /// Offsets subtracted from the screen centre for the item labels; the two values in each pair
    /// differ slightly, so the black and white copies of one text land a few pixels apart.
    /// </summary>
    public int ventana11;
    public int ventana12;
    public int ventana13;
    public int ventana14;
    public int ventana23;
    public int ventana24;
    /// <summary>
    /// puntos1 and puntos2 are the width and height of the puntualabe label; the other puntos
    /// fields are subtracted from the centre, so the negative ones move a label right or down.
    /// </summary>
    public int puntos1;
    public int puntos2;
    public int puntos11;
    public int puntos12;
    public int puntos21;
    public int puntos22;
    public int puntos13;
    public int puntos14;
    public int puntos23;
    public int puntos24;
    public string arma;
    
    public joysticks()
    {
    	// These defaults only last until Start, which recomputes every field here except arma from
    	// the screen height.
    	this.ancho = 80;
    	this.alto = 80;
    	this.lado11 = 150;
    	this.lado12 = 80;
    	this.tamanio = 20;
    	this.ventana11 = 160;
    	this.ventana12 = 162;
    	this.ventana13 = 108;
    	this.ventana14 = 110;
    	this.ventana23 = 76;
    	this.ventana24 = 78;
    	this.puntos1 = 50;
    	this.puntos2 = 150;
    	this.puntos11 = (- 114);
    	this.puntos12 = 78;
    	this.puntos21 = (- 116);
    	this.puntos22 = 80;
    	this.puntos13 = 143;
    	this.puntos14 = (- 93);
    	this.puntos23 = 140;
    	this.puntos24 = (- 90);
    	this.arma = "Manos";
    }
	
	public void Start()
	{
		// Every size is Screen.height divided by a constant, so the layout depends on height
		// alone; at a height of 620, tamanio is 50 and serves as both font size and label box
		// size.
		this.tamanio = (int) (Screen.height / 12.4f);
		this.ventana11 = (int) (Screen.height / 1.55f);
		this.ventana12 = (int) (Screen.height / 1.531f);
		this.ventana13 = (int) (Screen.height / 2.296f);
		this.ventana14 = (int) (Screen.height / 2.254f);
		this.ventana23 = (int) (Screen.height / 3.263f);
		this.ventana24 = (int) (Screen.height / 3.179f);
		this.puntos1 = (int) (Screen.height / 4.96f);
		this.puntos2 = (int) (Screen.height / 1.653f);
		this.puntos11 = (int) ((- Screen.height) / 2.175f);
		this.puntos12 = (int) (Screen.height / 3.179f);
		this.puntos21 = (int) ((- Screen.height) / 2.138f);
		this.puntos22 = (int) (Screen.height / 3.1f);
		this.puntos13 = (int) (Screen.height / 1.734f);
		this.puntos14 = (int) ((- Screen.height) / 2.667f);
		this.puntos23 = (int) (Screen.height / 1.771f);
		this.puntos24 = (int) ((- Screen.height) / 2.756f);
		this.style.normal.textColor = Color.white;
		this.style.fontSize = this.tamanio;
		this.style2.normal.textColor = Color.black;
		this.style2.fontSize = this.tamanio;
		// Get the GUITexture
		this.myGUITexture = (GUITexture) ((Component)(this)).gameObject.GetComponent(typeof(GUITexture));
		this.myGUITexture2 = (GUITexture) this.otro.gameObject.GetComponent(typeof(GUITexture));
		this.ancho = (int) (Screen.height / 3.06f);
		this.alto = (int) (Screen.height / 3.06f);
		this.lado11 = (int) (Screen.height / 1.64f);
		this.lado12 = (int) (Screen.height / 3.06f);
		// At a height of 612, ancho is 200 and lado11 is 373. So otro spans centre+173 to
		// centre+373 and this object spans centre-373 to centre-173, mirrored about the centre.
		this.myGUITexture2.pixelInset = new Rect(Screen.width / 2 + (this.lado11 - this.ancho), Screen.height / 2 - this.lado12, this.ancho, this.alto);
		this.myGUITexture.pixelInset = new Rect(Screen.width / 2 - this.lado11, Screen.height / 2 - this.lado12, this.ancho, this.alto);
		((Behaviour)((Joystick) this.gameObject.GetComponent(typeof(Joystick)))).enabled = true;
		((Behaviour)((Joystick) this.otro.gameObject.GetComponent(typeof(Joystick)))).enabled = true;
	}
	
	
	public void Update()
	{
		var V = true;
		// Checked in priority order: palo wins over linterna, and linterna wins over vision.
		if (this.jugador.GetComponent<guitexture>().palo.activeSelf == V) this.arma = "Torch"; else if (this.jugador.GetComponent<guitexture>().linterna.activeSelf == V) this.arma = "Flashlight"; else if (this.jugador.GetComponent<guitexture>().vision.activeSelf == V) this.arma = "Night Vision"; else this.arma = "Nothing";
	}
	
	public void OnGUI()
	{
		var V = true;
		// Black copy first, then white on top, slightly offset.
		GUI.Label(new Rect(Screen.width / 2 - this.ventana11, Screen.height / 2 - this.ventana13, this.tamanio, this.tamanio), this.arma, this.style2);
		GUI.Label(new Rect(Screen.width / 2 - this.ventana12, Screen.height / 2 - this.ventana14, this.tamanio, this.tamanio), this.arma, this.style);
		// At a height of 620, puntos11 is -285, so this label starts 285 pixels right of centre.
		GUI.Label(new Rect(Screen.width / 2 - this.puntos11, Screen.height / 2 - this.puntos12, this.puntos1, this.puntos2), this.jugador.GetComponent<guitexture>().puntualabe.ToString(), this.style2);
		GUI.Label(new Rect(Screen.width / 2 - this.puntos21, Screen.height / 2 - this.puntos22, this.puntos1, this.puntos2), this.jugador.GetComponent<guitexture>().puntualabe.ToString(), this.style);
		if (this.jugador.GetComponent<guitexture>().linterna.activeSelf == V) {
			// The int cast drops any fractional part of pila before display.
			var linter = (int) this.jugador.GetComponent<guitexture>().pila;
			GUI.Label(new Rect(Screen.width / 2 - this.ventana11, Screen.height / 2 - this.ventana23, this.tamanio, this.tamanio), linter.ToString(), this.style2);
			GUI.Label(new Rect(Screen.width / 2 - this.ventana12, Screen.height / 2 - this.ventana24, this.tamanio, this.tamanio), linter.ToString(), this.style);
		}
		if (this.jugador.GetComponent<guitexture>().vision.activeSelf == V) {
			var bateria = (int) this.jugador.GetComponent<guitexture>().bateria;
			GUI.Label(new Rect(Screen.width / 2 - this.ventana11, Screen.height / 2 - this.ventana23, this.tamanio, this.tamanio), bateria.ToString(), this.style2);
			GUI.Label(new Rect(Screen.width / 2 - this.ventana12, Screen.height / 2 - this.ventana24, this.tamanio, this.tamanio), bateria.ToString(), this.style);
		}
		// The hint is shown on every OnGUI call while ignite is true.
		if (this.jugador.GetComponent<guitexture>().ignite == V) {
			GUI.Label(new Rect(Screen.width / 2 - this.puntos13, Screen.height / 2 - this.puntos14, this.tamanio, this.tamanio), "Ignite the torch with the campfire", this.style2);
			GUI.Label(new Rect(Screen.width / 2 - this.puntos23, Screen.height / 2 - this.puntos24, this.tamanio, this.tamanio), "Ignite the torch with the campfire", this.style);
		}
		
	}
}
