/*
 * Runs a shop that is shown only while the game is paused and is drawn with Unity's immediate-mode
 * GUI across three pages, where the player spends points kept on the player's guitexture
 * component. Start scales every layout size from the screen height and then resumes play through
 * reanudado2. Update enters the paused state through pausado2 once pauseEnabled2 becomes true
 * while empieza2 is set. OnGUI shows the shop only while pauseEnabled2 is true: an unowned item is
 * a clickable button that checks its price, takes the points, sets an owned flag and changes scene
 * objects, and an owned item is redrawn under the sold overlay. Two one-second coroutines show the
 * bought and not-enough-money messages.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] 

public class menubuy : MonoBehaviour {

	
	// Variable for detecting if the game is paused
	public bool pauseEnabled2 = false;
	/// <summary>
	/// Set by reanudado2 and cleared by pausado2; Update pauses only while it is true, so pausado2
	/// runs once per pause instead of every frame.
	/// </summary>
	public bool empieza2 = false;
	
	/// <summary>
	/// Both are deactivated by pausado2 and reactivated by reanudado2, so they are visible only
	/// while the shop is closed.
	/// </summary>
	public GameObject right2;
	public GameObject left2;

	
	/// <summary>
	/// texturebuy is the header that cannot be clicked; texturelef and texturerig are the page
	/// arrows.
	/// </summary>
	public Texture texturebuy; 
	public Texture texturelef;
	public Texture texturerig;

	/// <summary>
	/// textureloc marks a locked slot, texturesol is drawn over an owned item, and textureexi is
	/// the close button.
	/// </summary>
	public Texture textureloc;
	public Texture texturesol;
	public Texture textureexi;

	
	/// <summary>
	/// Images for page 1, in drawing order: linterna, pila, vision, bateria, antidote and pill.
	/// </summary>
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture texture5;
	public Texture texture6;

	
	/// <summary>
	/// Images for page 0: paraguas, brujula, camera, lights and publicidad.
	/// </summary>
	public Texture texture7;
	public Texture texture8;
	public Texture texture9;
	public Texture texture10;
	public Texture texture11;

	
	public Texture texture12;
	public Texture texture13;
	public Texture texture14;
	public Texture texture15;
	public Texture texture16;

	/// <summary>
	/// The current shop page. The arrows keep it between 0 and 2, but if it starts outside that
	/// range no items are drawn and only the arrow that steps back toward the range appears.
	/// </summary>
	public int pagina1;

	/// <summary>
	/// Raised for one second by loadingTimer when a click finds too few points.
	/// </summary>
	public bool label;
	public bool label2;
	public bool label3;

	/// <summary>
	/// Raised for one second by loadingTimer4 after each successful purchase.
	/// </summary>
	public bool label4;

	public GameObject map1;
	public GameObject tesoros;
	public GameObject solucion;
	/// <summary>
	/// Because it defaults to true, the salida sub-item on page 2 is drawn as owned; it can only be
	/// bought if this is set to false in the Inspector or by other code.
	/// </summary>
	public bool solucion1 = true; //activado
	/// <summary>
	/// Same rule as solucion1, for the sub-item that shows tesoros.
	/// </summary>
	public bool guitexture1 = true; //activado
	/// <summary>
	/// Turns true when the map is bought, which unlocks the two map sub-items on page 2.
	/// </summary>
	public bool mapa1;

	public bool solucion2 = true; //activado
	public bool guitexture2 = true; //activado

 	//contadores activados//
	public int valor;
	public int articulos = 1;
	public int chicle;
	public int palos = 1;
	public int fuegos;
	public int drogass;
	public bool remedio;
	public int teletransportador;
	public bool linternaa;
	public int pilas;
	public int encendedor;
	public bool paraguas;
	public bool brujula;
	public int escalera;
	public bool patineta;
	public bool album;
	public bool detector;
	public bool vision;
	public bool camaraa;
	public bool ilutes1;
	public bool ilutes2;
 	//contadores activados//

	public GameObject kamara;
	public GameObject publicidad2;
	public bool publicidad;

	public GameObject solucionplane;
	public bool solucionplan;

	public GameObject enemigo;
	public bool enemigoff;

	/// <summary>
	/// Must carry the guitexture component, which holds puntuacion (the points each purchase reads
	/// and reduces) and the counters the shop raises.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Must carry the drogas and lluvia components, which the antidote, pill and paraguas purchases
	/// write to.
	/// </summary>
	public GameObject camara;

	/// <summary>
	/// Held-item objects switched on purchase. Buying linterna or vision shows its own object and
	/// hides the other and palo, so only the item bought last stays visible.
	/// </summary>
	public GameObject linterna2;
	public GameObject paraguas2;
	public GameObject brujula2;
	public GameObject vision2;

	public GameObject palo;

	/// <summary>
	/// Filled from the Luz tag at the moment the light purchase happens.
	/// </summary>
	public GameObject[] luz;


 	// dependiendo las medidas de la pantalla//

	public int ancho3 = 35;
	/// <summary>
	/// These are only Inspector defaults; Start overwrites every layout field from the screen
	/// height, so they matter only before Start runs.
	/// </summary>
	public int alto3 = 35;

	public int ancho41 = 150;
	public int ancho42 = 250;
	public int ancho43 = 225;
	public int ancho44 = 50;

	public int alto41 = 50;
	public int alto42 = 30;

	public int ladoi31 = 165;
	public int ladoi32 = 100;
	public int ladoi33 = 150;	
	public int ladoi34 = 125;
	public int ladoi35 = 50;

	public int ladod41 = 115;
	public int ladod42 = 110;
	public int ladod43 = 70;	
	public int ladod44 = 45;
	public int ladod45 = 20;
	public int ladod46 = 5;
	public int ladod47 = 30;
	public int ladod48 = 55;
	public int ladod49 = 80;
	public int ladod40 = 100;
	
	// dependiendo las medidas de la pantalla//

	//-------------------------------------------
	//FUNCION START//
	public void Start () {
		
			// Each size is Screen.height divided by a fixed factor, and the int cast drops the
			// fraction. For a 1000-pixel-high screen, ancho3 = 1000/7.086 ≈ 141.1, which is stored
			// as 141.
			ancho3 = (int) (Screen.height / 7.086f);
			alto3 = (int) (Screen.height / 7.086f);

			ancho41 = (int) (Screen.height / 1.653f);
			// A factor below 1 makes the item width larger than the screen height: 1000/0.992 ≈
			// 1008.06 gives 1008.
			ancho42 = (int) (Screen.height / 0.992f);
			ancho43 = (int) (Screen.height / 1.102f);
			ancho44 = (int) (Screen.height / 4.96f);

			alto41 = (int) (Screen.height / 4.96f);
			alto42 = (int) (Screen.height / 8.267f);

			ladoi31 = (int) (Screen.height / 1.503f);
			ladoi32 = (int) (Screen.height / 2.48f);
			ladoi33 = (int) (Screen.height / 1.653f);
			ladoi34 = (int) (Screen.height / 1.984f);	
			ladoi35 = (int) (Screen.height / 4.96f);

			// These are vertical offsets from the screen centre. At 1000 px the item rows fall at
			// about −282, −181, −80, +20, +120 and +221, roughly a tenth of the height apart.
			ladod41 = (int) (Screen.height / 2.156f);
			ladod42 = (int) (Screen.height / 2.254f);
			ladod43 = (int) (Screen.height / 3.543f);
			ladod44 = (int) (Screen.height / 5.511f);
			ladod45 = (int) (Screen.height / 12.4f);
			ladod46 = (int) (Screen.height / 49.6f);
			ladod47 = (int) (Screen.height / 8.267f);
			ladod48 = (int) (Screen.height / 4.509f);
			ladod49 = (int) (Screen.height / 3.1f);
			ladod40 = (int) (Screen.height / 2.48f);

		// Starts unpaused: it enables the Camera on kamara if kamara is active, plus guitexture
		// and the arrow objects, and sets empieza2 so that a later pause can fire.
		reanudado2();
	} //END START
	//FUNCION START//
	//-------------------------------------------



	//-------------------------------------------
	//FUNCION UPDATE//
	public void Update () {

		// pausado2 clears empieza2, so this fires on the first frame after pauseEnabled2 becomes
		// true and not again until reanudado2 sets empieza2 again.
		if(empieza2 == true && pauseEnabled2 == true){
			pausado2();;}
	}//END UPDATE
	//FUNCION UPDATE//


	//-------------------------------------------
	//FUNCION ONGUI//
	public void OnGUI () {

		// A fully transparent background hides the default button frame, so only the textures
		// show.
		GUI.backgroundColor = new Color(0,0,0,0);

		// Everything below, including the page arrows and the messages, is drawn only while
		// paused.
		if (pauseEnabled2==true) {

			// Close button: it resumes play, which clears pauseEnabled2 and so hides the shop from
			// the next OnGUI pass.
			if (GUI.Button (new Rect (Screen.width/2 + ladoi31, Screen.height/2 - ladod41, ancho3, alto3), textureexi)) {
				reanudado2();
		}

		// Drawn as a button only for its look; the click result is ignored.
		GUI.Button (new Rect (Screen.width/2 - ladoi32, Screen.height/2 - ladod42, ancho41,alto3), texturebuy); //END LABEL BUY

		if (pagina1 == 1) {
			//LINTERNA//
			if(linternaa==false){
					// Every item follows this pattern. If the points cover the price, take them,
					// show the bought message, apply the effect and set the owned flag so later
					// frames use the else branch; otherwise show the not-enough-money message and
					// change nothing.
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texture1)) {
						// A price equal to the points is accepted: with exactly 250 points the
						// purchase goes through and leaves 0, but with 249 it fails.
						if(player.GetComponent<guitexture>().puntuacion >= 250 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 250;
							StartCoroutine (loadingTimer4());
							player.GetComponent<guitexture>().articulos = player.GetComponent<guitexture>().articulos + 1;
							player.GetComponent<guitexture>().linternaon = true;
							linternaa=true;
							
							// Hides palo and vision2 and shows linterna2, so this purchase
							// replaces whatever object was shown as held.
							palo.SetActive(false);
							linterna2.SetActive(true);
							vision2.SetActive(false);
							
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK LINTERNA
					// Until linterna is owned, the pila slot shows the locked texture and cannot
					// be clicked.
					GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod44, ancho43, alto42), textureloc);
				}else{
					// For an owned item, the item image and the texturesol overlay are drawn in
					// the same rect and their click results are ignored, so the item cannot be
					// bought twice.
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texture1);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texturesol);
					// This purchase can be repeated because no owned flag is set: each click with
					// at least 50 points adds 100 to pila and 1 to pilas.
					if (GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod44, ancho43,alto42), texture2)) {
						if(player.GetComponent<guitexture>().puntuacion >= 50 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 50;
							StartCoroutine (loadingTimer4());
							player.GetComponent<guitexture>().pila = player.GetComponent<guitexture>().pila + 100;
							pilas ++;
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK PILA
				}
				//LINTERNA//

			//VISION NOCTURNA//
			if(vision==false){
					// Same flow as linterna at 500 points. It hides linterna2 and palo, so owning
					// both items still shows only the one bought last.
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod45, ancho42,alto42), texture3)) {
						if(player.GetComponent<guitexture>().puntuacion >= 500 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 500;
							StartCoroutine (loadingTimer4());
							player.GetComponent<guitexture>().articulos = player.GetComponent<guitexture>().articulos + 1;
							player.GetComponent<guitexture>().visionon = true;
							vision=true;
							
							palo.SetActive(false);
							linterna2.SetActive(false);
							vision2.SetActive(true);
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK VISION
					// The bateria slot below stays locked until vision is owned.
					GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 + ladod46, ancho43, alto42), textureloc);
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod45, ancho42,alto42), texture3);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod45, ancho42,alto42), texturesol);
					// Can be repeated: each purchase costs 100 points and adds 100 to bateria.
					if (GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 + ladod46, ancho43,alto42), texture4)) {
						if(player.GetComponent<guitexture>().puntuacion >= 100 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 100;
							StartCoroutine (loadingTimer4());
							player.GetComponent<guitexture>().bateria = player.GetComponent<guitexture>().bateria + 100;
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK BATERIA
				}
				//VISION NOCTURNA//
			
			
			
			
			//ANTIDOTO//
			if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texture5)) {
				// Can be bought any number of times; each purchase adds 50 to droga and sets
				// comprobacion on the drogas component of camara.
				if(player.GetComponent<guitexture>().puntuacion >= 100 ){
					player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 100;
					StartCoroutine (loadingTimer4());
					camara.GetComponent<drogas>().droga = camara.GetComponent<drogas>().droga + 50;
					camara.GetComponent<drogas>().comprobacion = true;
				}else{
					StartCoroutine (loadingTimer());
					}
				} //END CLICK ANTIDOTE
			//ANTIDOTO//
			

			//PASTILLA//
			if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod48, ancho42,alto42), texture6)) {
				if(player.GetComponent<guitexture>().puntuacion >= 50 ){
					player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 50;
					StartCoroutine (loadingTimer4());
					camara.GetComponent<drogas>().droga = camara.GetComponent<drogas>().droga + 50;
					// After this purchase droga is 60, overheating is 100 and drogado is 0.
					camara.GetComponent<drogas>().overheating = 100;
					camara.GetComponent<drogas>().drogado = 0;
					camara.GetComponent<drogas>().droga = 60;
				}else{StartCoroutine (loadingTimer());
				}
			} //END CLICK PILL
			//PASTILLA//
		} //END PAGE 1
			
				
				
		//########################################################################################################

		if (pagina1 == 0) {

			//PARAGUAS//

			if(paraguas==false){
				// Page 0 items are one-time purchases; the owned flag alone decides whether the
				// button or the sold overlay is drawn.
				if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texture7)) {
						if(player.GetComponent<guitexture>().puntuacion >= 100 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 100;
							StartCoroutine (loadingTimer4());
							paraguas=true;
							// Also sets paraguas on the lluvia component of camara.
							camara.GetComponent<lluvia>().paraguas = true;		
							paraguas2.SetActive(true);
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK UMBRELLA
			}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texture7);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texturesol);
				}
				//PARAGUAS//


				 
			//BRUJULA//
			if(brujula==false){
				if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod44, ancho42,alto42), texture8)) {
						if(player.GetComponent<guitexture>().puntuacion >= 100 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 100;
							StartCoroutine (loadingTimer4());
							brujula=true;
							brujula2.SetActive(true);
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLCIK COMPASS
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod44, ancho42,alto42), texture8);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod44, ancho42,alto42), texturesol);
				}
				//BRUJULA//



			//CAMERA//
			if(camaraa==false){
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod45, ancho42,alto42), texture9)) {
						if(player.GetComponent<guitexture>().puntuacion >= 500 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 500;
							StartCoroutine (loadingTimer4());
							camaraa=true;
							// Activates kamara. From now on reanudado2 and pausado2 also switch
							// its Camera component, because both check activeSelf.
							kamara.SetActive(true);
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK CAMERA
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod45, ancho42,alto42), texture9);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod45, ancho42,alto42), texturesol);
				}
				//CAMERA//

			//LUCES//
			if(ilutes1==false){
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod46, ancho42,alto42), texture10)) {
						if(player.GetComponent<guitexture>().puntuacion >= 250 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 250;
							StartCoroutine (loadingTimer4());
							ilutes1=true;
							// Looks up the tagged objects only at purchase time, so a Luz object
							// created later is not switched on by this purchase.
							luz = GameObject.FindGameObjectsWithTag ("Luz");
							foreach(GameObject foco in luz) {
							foco. GetComponent<Light>().enabled = true;
							}

						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK LIGHT
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod46, ancho42,alto42), texture10);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod46, ancho42,alto42), texturesol);
					}
				//LUCES//


			//PUBLICIDAD//
			if(publicidad==false){
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texture11)) {
						// At 5000 points this is the most expensive item in the shop.
						if(player.GetComponent<guitexture>().puntuacion >= 5000 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 5000;
							StartCoroutine (loadingTimer4());
							publicidad=true;
							publicidad2.SetActive(true);
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK PULBICITY
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texture11);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texturesol);
				}
				//PUBLICIDAD//
		} //END PAGE 0
				
		//########################################################################################################
			

		if (pagina1 == 2) {

			//MAPA//
			if(mapa1==false){
					// Buying the map activates map1 and sets normal on its tamanio2 component; the
					// two sub-items below unlock only after this.
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texture12)) {
						if(player.GetComponent<guitexture>().puntuacion >= 250 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 250;
							StartCoroutine (loadingTimer4());
							map1.SetActive(true);
							map1.GetComponent<tamanio2>().normal=true;
							mapa1=true;
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK MAP
					// Locked placeholders drawn in the two sub-item slots until the map is owned.
					GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod44, ancho43, alto42), textureloc);
					GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod45, ancho43, alto42), textureloc);
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texture12);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 - ladod43, ancho42,alto42), texturesol);

					// A sub-item can be bought only while its flag is false; see the true defaults
					// on solucion1 and guitexture1.
					if(solucion1==false){
							if (GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod44, ancho43, alto42), texture13)) {
								if(player.GetComponent<guitexture>().puntuacion >= 100 ){
									player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 100;
									StartCoroutine (loadingTimer4());
									// Sets salida on the tamanio2 component of map1 and shows
									// solucion.
									map1.GetComponent<tamanio2>().salida=true;
									solucion.SetActive(true);
									solucion1=true;
									
								}else{StartCoroutine (loadingTimer());
								}
							} //END CLICK SECURITY OFFICE
						}else{
							GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod44, ancho43, alto42), texture13);
							GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod44, ancho43, alto42), texturesol);

						}

						if(guitexture1==false){
							if (GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod45, ancho43, alto42), texture14)) {
								if(player.GetComponent<guitexture>().puntuacion >= 100 ){
									player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 100;
									StartCoroutine (loadingTimer4());
									// Shows tesoros and sets fantasmas on the tamanio2 component
									// of map1.
									tesoros.SetActive(true);
									map1.GetComponent<tamanio2>().fantasmas=true;
									guitexture1=true;
									
								}else{StartCoroutine (loadingTimer());
								}
							}//END CLCIK THE SOUL OF THE MAIN
							}else{
								GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod45, ancho43, alto42), texture14);
								GUI.Button (new Rect (Screen.width/2 - ladoi34, Screen.height/2 - ladod45, ancho43, alto42), texturesol);

							}

					}
				//MAPA//

			//TOTAL PLANO//
			if(solucionplan==false){
					// This row uses texture16, and the enemigo row below uses texture15.
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod46, ancho42,alto42), texture16)) {
						if(player.GetComponent<guitexture>().puntuacion >= 1000 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 1000;
							StartCoroutine (loadingTimer4());
							solucionplan=true;
							solucionplane.SetActive(true);
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK TOTAL PLAN
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod46, ancho42,alto42), texture16);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod46, ancho42,alto42), texturesol);

				}
				//TOTAL PLAN//

			//ENEMIGO OFF//

			if(enemigoff==false){
					if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texture15)) {
						if(player.GetComponent<guitexture>().puntuacion >= 1000 ){
							player.GetComponent<guitexture>().puntuacion = player.GetComponent<guitexture>().puntuacion - 1000;
							StartCoroutine (loadingTimer4());
							enemigoff=true;
							// Deactivates enemigo; nothing in this class reactivates it.
							enemigo.SetActive(false);
							
						}else{StartCoroutine (loadingTimer());
						}
					} //END CLICK ENEMY OFF
				}else{
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texture15);
					GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod47, ancho42,alto42), texturesol);

				}
				//ENEMY OFF //
		} //END PAGE 2

			
			
			//PREVIOUS//
			if (pagina1 > 0 ) {
			// An arrow appears only when there is a page on that side, so page 0 shows only the
			// next arrow and page 2 shows only the previous one.
			if (GUI.Button (new Rect (Screen.width/2 - ladoi33, Screen.height/2 + ladod49, ancho44,alto42), texturelef)) {
				pagina1 --;} } //END CLICK LEFT
			//PREVIOUS//

			//NEXT//
			if (pagina1 < 2 ) {
			if (GUI.Button (new Rect (Screen.width/2 + ladoi35, Screen.height/2 + ladod49, ancho44,alto42), texturerig)) {
				pagina1 ++;} } //END CLICK RIGHT
			//NEXT//

		//NOT ENOUGHT MONEY//
		if (label == true ) {
		// Both messages use the same rect, at ladod40 below the centre, so a failed and a
		// successful click within one second draw overlapping text.
		GUI.Box(new Rect(Screen.width/2 - ladoi33,Screen.height/2 + ladod40,ancho42,alto41),"You haven't got enough money"); } //END CLICK NO MONEY
		//NOT ENOUGHT MONEY//

		//BOUGHT//
		if (label4 == true ) {
		GUI.Box(new Rect(Screen.width/2 - ladoi33,Screen.height/2 + ladod40,ancho42,alto41),"Bougth"); } //END CLICK BOUGTH
		//BOUGHT//

	} //END TABLE
}//END ARTICLES GUI

	/// <summary>
	/// Shows the not-enough-money box for one second of scaled time. Separate runs do not extend
	/// each other: the first to finish clears label even if a later click started another run.
	/// </summary>
	public IEnumerator loadingTimer(){
		label = true;
		yield return new WaitForSeconds (1);
		label = false;
	}

	/// <summary>
	/// Same timing as loadingTimer, for the bought message.
	/// </summary>
	public IEnumerator loadingTimer4(){
		label4 = true;
		yield return new WaitForSeconds (1);
		label4 = false;
	}

	//######################################
	
	public void reanudado2(){
		// The Camera on kamara is only touched once kamara has been bought and activated, so
		// resuming never enables it before then.
		if (kamara.activeSelf == true) {
		kamara.GetComponent<Camera>().enabled = true;
		}
		// Re-enables the guitexture component that pausado2 disabled.
		player.GetComponent<guitexture>().enabled = true;
		right2.SetActive(true);
		left2.SetActive(true);
		pauseEnabled2 = false;
		empieza2 = true;
	
	}
	
	
	/// <summary>
	/// Called from Update. Setting pauseEnabled2 makes OnGUI draw the shop, and clearing empieza2
	/// stops Update from calling this again.
	/// </summary>
	public void pausado2(){
		// As in reanudado2, this checks kamara, and its Camera is only disabled when the object
		// is active.
		if(kamara.activeSelf == true){
		kamara.GetComponent<Camera>().enabled = false;
		}
		player.GetComponent<guitexture>().enabled = false;
		right2.SetActive(false);
		left2.SetActive(false);
		pauseEnabled2 = true;
		empieza2 = false;
	
	}

}
