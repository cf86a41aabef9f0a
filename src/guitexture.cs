/*
 * Player-side controller that draws the HUD with legacy OnGUI and ties it to trigger zones and
 * timers. Trigger enter and exit set flags such as encendido, menu and agarrar, and OnGUI offers
 * the matching prompt button only while a raycast from the player hits an object with the expected
 * tag. Update drains pila and bateria while the flashlight or vision light is on, and adds score
 * while dinero is set. An Enemigo1 trigger runs a coroutine that spawns prefab, teleports the
 * player and later returns fantasma to its start. Start must run first, as it sizes the buttons
 * from the screen height and caches start positions.
 */
using UnityEngine;
using System.Collections;

public class guitexture : MonoBehaviour {
	
	public Texture texture0;
	public Texture texture1;
	public Texture texture2;
	/// <summary>
	/// texture31, texture32 and texture51 hold whichever on or off icon is currently shown; Start
	/// seeds them with the on variants and the toggles swap them.
	/// </summary>
	Texture texture31;
	Texture texture32;
	public Texture texture311;
	public Texture texture312;
	public Texture texture321;
	public Texture texture322;
	public Texture texture41;
	public Texture texture42;
	public Texture texture43;
	Texture texture51;
	public Texture texture511;
	public Texture texture512;
	
	/// <summary>
	/// These default pixel sizes are replaced in Start by values scaled from the screen height.
	/// </summary>
	public int ancho2=50;
	public int alto2=50;
	public int lado11=160;
	public int lado21=125;
	public int lado22=90;
	public int ancho3=150;
	public int lado23=55;
	
	public Transform player;
	public Transform target;
	public Transform prefab;
	
	public float alphaa; //opacidad textura
	public bool sube; //aparece textura
	
	public bool agarrar;
	public bool agarrar2;
	public bool encendido;
	public bool menu;
	public Texture text;
	public Color guiColor;
	public int valor;
	public int articulos=2;
	public bool paloon=true;
	public bool linternaon;
	public bool visionon;
	public GameObject palo;
	public GameObject linterna;
	public GameObject vision;
	public GameObject compra;
	public GameObject kamara;
	public bool ignite=true;
	public GameObject luz;
	public float pila=100;
	public float bateria=100;
	public bool conpilas=true;
	public bool conbaterias=true;
	
	public bool dinero=true;
	public float time=1;
	public float labe=1;
	public Vector3 posicion;
	
	public float puntuacion;
	public int puntualabe;
	
	/// <summary>
	/// Points added to puntuacion when the matching treasure tag is picked up in OnGUI.
	/// </summary>
	int moneda=125;
	int anillo=150;
	int collar=100;
	int maletin=50;
	int escarabajo=75;
	int serpiente=100;

	public RaycastHit hit;
	public GameObject fantasma;
	public GameObject fantasma2;
	public Vector3 fantasmaposicion;
	/// <summary>
	/// OnTriggerExit compares against this field, while OnTriggerEnter uses the literal "Lab", so
	/// changing it affects only leaving the zone.
	/// </summary>
	public string Lab="Lab";
	public string Ene="Enemigo1";
	public Vector3 fwd;

	public void Start () {
	
	texture31 = texture311;
	texture32 = texture321;
	texture51 = texture511;
	
	// posicion is the respawn point used by loadingTimer1; it starts at target and is later moved
	// to the last wall trigger entered.
	posicion = target.position;
	
	// Sizes are fractions of the screen height, so a 1080-pixel screen gives ancho2 = alto2 = 217
	// and lado11 = 696 after truncation.
	ancho2 =(int)(Screen.height/4.96f);
	alto2 =(int)(Screen.height/4.96f);
	lado11 =(int)(Screen.height/1.55f);
	lado21 =(int)(Screen.height/1.984f);
	lado22 =(int)(Screen.height/2.756f);
	lado23 =(int)(Screen.height/4.509f);
	ancho3 =(int)(Screen.height/1.653f);
	
	// Cached so loadingTimer1 can put fantasma back at its starting point.
	fantasmaposicion = fantasma.transform.position;
	
	}
	
	public void Update () {
		
		// Integer copy of the score, truncated, so 123.9 becomes 123.
		puntualabe =  (int)puntuacion;
		
		// Re-arms the light toggles whenever charge is above zero; loadingTimer2 and loadingTimer3
		// clear these flags when charge runs out.
		if(pila>0)
		conpilas=true;
		
		if(bateria>0)
		conbaterias=true;
		
		if(linterna.activeSelf==true)
			if(luz.activeSelf==true)
				loadingTimer2 ();
		
		if(vision.activeSelf==true)
			if(vision.GetComponent<Light>().enabled==true)
				loadingTimer3 ();
			
		// Wraps the tool index: with articulos at 2, valor returns to 0 once it reaches 2, so the
		// tool button states for valor 2 and 3 need articulos above 2.
		if(valor>=articulos)
			valor=0;
		
		if(puntuacion<0)
			puntuacion=0;
		
		// Score grows only while dinero is set, which starts true and is then toggled by entering
		// and leaving a Lab trigger.
		if(dinero==true)
			loadingTimer4();
	}
	
	//PREFABS
	public void OnTriggerEnter (Collider other) {
		
		// Touching an Enemigo1 object starts loadingTimer1.
		if (other.tag == "Enemigo1")
				StartCoroutine (loadingTimer1());
		
		// Each wall trigger entered becomes the new respawn point.
		if(other.tag=="pared")
			posicion=other.transform.position;
		
		// While the torch is active and unlit, any trigger clears ignite, and an Encender trigger
		// also enables the lighting prompt.
		if(palo.activeSelf==true)
		if(palo.GetComponent<torchelight>().IntensityLight==0)
		{
	 	if (other.tag == "Encender")
	      encendido = true;
		
	      ignite=false;
		}
		 if (other.tag == "Menu")
	      menu = true;
		
		 if (other.tag == "Tesoro")
	      agarrar = true;

		if (other.tag == "Finish")
		Application.LoadLevel("Menu");
		// Entering the zone tagged Lab enables fantasma's navigation agent and the score timer;
		// OnTriggerExit turns both off.
		if (other.tag == "Lab")
	      {
				fantasma.GetComponent<NavMeshAgent>().enabled=true;
				dinero=true;
		}
			
	}   
	
	public void OnTriggerExit (Collider other) {
		
		 if (other.tag == "Encender")
	      encendido = false;
		
		 if (other.tag == "Menu")
	      menu = false;
		
		 if (other.tag == "Tesoro")
	      agarrar = false;
		
		if (other.tag == Lab)
	      {
				fantasma.GetComponent<NavMeshAgent>().enabled=false;
				dinero=false;
		}
	}
	
	public void OnCollisionEnter(Collision collision){
 
	   }
	
	public void OnGUI()
	{
		// Transparent button backgrounds leave only the icon textures visible.
		GUI.backgroundColor = new Color(0,0,0,0);
		
		if(encendido==true)
		{
			// Forward ray of 10 units; the light prompt shows only while it hits an object tagged
			// Fuego.
			fwd= transform.TransformDirection (Vector3.forward);
			if(Physics.Raycast(transform.position,fwd,out hit,10))
			if(hit.transform.tag=="Fuego")
			if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture41))
			{
				// Lighting sets the torch intensity that OnTriggerEnter checks against 0, and the
				// prompt hides until the next Encender trigger.
				palo.GetComponent<torchelight>().IntensityLight=1.5f;
				palo.audio.Play();
				encendido=false;
			}
		}
		
		if(menu==true)
		{
			fwd= transform.TransformDirection (Vector3.forward);
			if(Physics.Raycast(transform.position,fwd,out hit,10))
			if(hit.transform.tag=="Buy")
			if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture42))
			{
				compra.GetComponent<menubuy>().pauseEnabled2 = true;
				
			}
		}
		
		if (agarrar == true)
		{
			// The treasure ray points straight down 20 units, so pickup targets what the player
			// stands above; each tag adds its own value and destroys the hit object.
			fwd= transform.TransformDirection (-1*(Vector3.up));
			if(Physics.Raycast(transform.position,fwd,out hit,20))
			{
			
				if(hit.transform.tag=="TMoneda")
				{
				if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture43))
				{
					
					Destroy(hit.transform.gameObject);
					puntuacion +=moneda;
				}
				}
				else if(hit.transform.tag=="TAnillo")
				{
					if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture43))
					{
				
						Destroy(hit.transform.gameObject);
						puntuacion +=anillo;
					}
				}
				else if(hit.transform.tag=="TCollar")
				{
					if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture43))
					{
					
						Destroy(hit.transform.gameObject);
						puntuacion +=collar;
					}
				}
				else if(hit.transform.tag=="TMaletin")
				{
					if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture43))
					{
				
						
						Destroy(hit.transform.gameObject);
						puntuacion +=maletin;
					}
				}
				else if(hit.transform.tag=="TEscarabajo")
				{
					if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture43))
					{
				
						Destroy(hit.transform.gameObject);
						puntuacion +=escarabajo;
					}
				}
				else if(hit.transform.tag=="TSerpiente")
				{
					if(GUI.Button(new Rect((Screen.width/2-ancho3/2),(Screen.height/2-alto2),ancho3,alto2),texture43))
					{
					
						Destroy(hit.transform.gameObject);
						puntuacion +=serpiente;
					}
				}
			}
		}
		
		// Pause button on the right; it only sets pauseEnabled on the menupause component of
		// compra.
		if(GUI.Button(new Rect(Screen.width/2+lado11,Screen.height/2-lado21,ancho2,alto2),texture0))
		{
			//para menu pausa
		compra.GetComponent<menupause>().pauseEnabled = true;
		}
		
		// Tool button cycles valor: 0 hides all tools, 1 shows palo, 2 prefers linterna and 3
		// prefers vision when both are unlocked; when neither linternaon nor visionon is set,
		// states 2 and 3 leave visibility unchanged. Every press first puts out the torch.
		if (GUI.Button (new Rect (Screen.width / 2 - lado11 - ancho2, Screen.height / 2 - lado21, ancho2, alto2), texture1))
		{
			palo.GetComponent<torchelight>().IntensityLight=0;
			encendido = false;
		
			if(valor==0)
			{
			palo.SetActive(false);
			linterna.SetActive(false);
			
			vision.SetActive(false);
			valor+=1;
			}
			else if(valor==1)
			{
			palo.SetActive(true);
			linterna.SetActive(false);
				
			vision.SetActive(false);
			valor+=1;
			}
			else if(valor==2)
			{
				if(linternaon==true)
				{
					palo.SetActive(false);
					linterna.SetActive(true);
				
					vision.SetActive(false);
				}
				else if(visionon ==true)
				{
					palo.SetActive(false);
					linterna.SetActive(false);
				
					vision.SetActive(true);
				}
			
			valor+=1;
			}
			else if(valor==3)
			{
					if(visionon ==true)
					{
						palo.SetActive(false);
						linterna.SetActive(false);
					
						vision.SetActive(true);
					}
					else if(linternaon==true)
					{
						palo.SetActive(false);
						linterna.SetActive(true);
				
						vision.SetActive(false);
					}	
					
		
			valor+=1;
			}
		}
		
		// Flashlight toggle: drawn only while linterna is active and acting only while conpilas is
		// set; switching on costs 2.5 pila up front, switching off is free.
		if(linterna.activeSelf==true)
			if(GUI.Button(new Rect(Screen.width/2-lado11-ancho2,Screen.height/2-lado22,ancho2,alto2),texture31))
			if(conpilas==true)
			{
				if(luz.activeSelf==true)
				{
					luz.SetActive(false);
					texture31 = texture312;
				}
				else
				{
					pila-=2.5f;
					luz.SetActive(true);
					texture31 = texture311;
				}
			
			}
			
		// Same pattern for the vision light, drawing from bateria.
		if(vision.activeSelf==true)
			if(GUI.Button(new Rect(Screen.width/2-lado11-ancho2,Screen.height/2-lado22,ancho2,alto2),texture32))
			if(conbaterias==true)
			{
				
				
				if(vision.GetComponent<Light>().enabled==true)
				{
					vision.GetComponent<Light>().enabled=false;
					texture32 = texture322;
				}
				else
				{
					
					bateria-=2.5f;
					vision.GetComponent<Light>().enabled=true;
					texture32 = texture321;
				}			
			}

		// Toggles the Camera component on kamara and swaps its icon, with no charge check.
		if(kamara.activeSelf==true)
		if(GUI.Button(new Rect(Screen.width/2-lado11-ancho2,Screen.height/2-lado23,ancho2,alto2),texture51))
			if(kamara.GetComponent<Camera>().enabled==true)
			{	
				kamara.GetComponent<Camera>().enabled=false;
				texture51 = texture512;
			}
			else
			{
				kamara.GetComponent<Camera>().enabled=true;
				texture51 = texture511;
			}	
		
		// Drawn as a static icon, since the click result is ignored.
		GUI.Button(new Rect(Screen.width/2+lado11,Screen.height/2-lado22,ancho2,alto2),texture2);
		
		//fade
		guiColor = Color.black;

		// The black overlay fades in at 0.5 alpha per second while sube is set, so 0 to 1 takes
		// two seconds; the fade out runs after drawing at the same rate, clamped at 0.
		if (sube==true) 
		{
			alphaa += 0.5f*Time.deltaTime;
			if (alphaa > 1f) 
				alphaa = 1f;
		}

		guiColor.a = alphaa;
		GUI.color = guiColor;
		// Drawn after the buttons so the fade covers the whole HUD; with alphaa at 0 it is
		// invisible.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),this.text);
		
		//fade
		if (sube==false) 
		{
			alphaa -= 0.5f*Time.deltaTime;
			if (alphaa <0) 
				alphaa = 0f;
				
		}
}
		
		
	public IEnumerator loadingTimer1 () {
	
		// The sound plays at once; the spawn and teleport wait one second.
		fantasma2.audio.Play();
		
		yield return new WaitForSeconds(1);
		
		Transform clone;
		// prefab appears at fantasma's position, turned like the player, and is then dropped to y
		// 0.1.
		clone = (Transform)Instantiate(prefab,fantasma.transform.position,player.transform.rotation);
		
		//1
		Vector3 clonePosition = clone.transform.position;
		clonePosition.y = 0.1f;
		clone.transform.position=clonePosition;
		
		// The player is moved 5 units above posicion, the last wall trigger or the start target.
		player.transform.position=posicion+new Vector3(0,5,0);
		
		// fantasma returns to its cached start five seconds after the teleport.
		yield return new WaitForSeconds(5);
		
		//2
		fantasma.transform.position=fantasmaposicion;
		
	}
		
	public void loadingTimer2 () {
		
		// Drains pila by time units per second while the light is on; from 100 with time at 1 that
		// lasts 100 seconds, less 2.5 per switch-on.
		pila -= time*Time.deltaTime;

		if(pila<=0)
		{
			texture31 = texture312;
			luz.SetActive(false);
			pila=0;
			conpilas=false;
		}
	}
	
		
	public void loadingTimer3 () {
		
		bateria -= time*Time.deltaTime;

		// At zero the vision light is forced off, its icon set to the off texture and the toggle
		// disabled until Update sees charge again.
		if(bateria<=0)
		{
			texture32 = texture322;
			vision.GetComponent<Light>().enabled=false;
			bateria=0;
			conbaterias=false;
		}
	}	
		
	public void loadingTimer4 () {
		
		// Adds labe per second, so with labe at 1 the score rises by one each second; the cap is
		// checked before adding, so it can end slightly above 9999.
		if(puntuacion<9999)
		puntuacion +=labe*Time.deltaTime;
	}	
}
