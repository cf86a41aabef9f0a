/*
 * Registers two level builders and starts the game on "Menu" at 1280 x 720. Host runs a builder on
 * an emptied scene each time its level loads. The builder makes every object the level's scripts
 * use and fills the public fields that link them. Make, Add, Box and Zone place, tag and size
 * those objects. Objects that scripts switch on later start inactive, and prefabs come from
 * Host.Prefab, outside the scene.
 */
using System.Reflection;
using UnityEngine;

// The host's loading of the two levels, built in code as their scenes would hold them. Missing art is
// a blank Texture named after its field.
public static class Levels {
	public static void Start () {
		// Register must come before Begin, because Begin loads its level through the same table; a
		// name never registered would throw KeyNotFoundException there.
		Host.Register("Menu", Menu);
		Host.Register("Laberinto", Laberinto);
		Host.Begin(1280, 720, "Menu");
	}

	/// <summary>
	/// The GameObject constructor puts the object in the scene. While inactive it is skipped by
	/// FindGameObjectsWithTag, Camera.main, collider checks, Start and Update until something calls
	/// SetActive(true).
	/// </summary>
	static GameObject Make (string name, float x, float y, float z, string tag = "Untagged", bool active = true) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.tag = tag;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// GetFields sees public fields only, and only those declared exactly as Texture. Each one left
	/// null gets a Texture named after the field, so a field logo that nothing filled is drawn and
	/// printed as "logo".
	/// </summary>
	static T Add<T> (GameObject o) where T : Component, new() {
		T part = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(Texture) && f.GetValue(part) == null) f.SetValue(part, new Texture(f.Name));
		return part;
	}

	/// <summary>
	/// A solid box counts as ground for CharacterController.isGrounded. A trigger box sends
	/// OnTriggerEnter and OnTriggerExit when it overlaps a controller or an object with a
	/// Rigidbody. The size is multiplied by the object's localScale.
	/// </summary>
	static BoxCollider Box (GameObject o, float x, float y, float z, bool trigger = false) {
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
		return box;
	}

	// A trigger zone 4 high standing on the floor.
	static GameObject Zone (string name, string tag, float x, float z, float width, float depth) {
		GameObject zone = Make(name, x, 2, z, tag);
		Box(zone, width, 4, depth, true);
		return zone;
	}

	static void Menu () {
		// Neither menu camera is tagged MainCamera, so Camera.main is null in this level.
		GameObject menuCamera = Make("CamaraMenu", 0, 1, -10);
		menuCamera.AddComponent<Camera>();
		// Starts inactive; credito.Activar2 switches it on and switches the menu camera (camara2)
		// and the particles off.
		GameObject creditsCamera = Make("CamaraCreditos", 0, 1, -10, active: false);
		creditsCamera.AddComponent<Camera>();

		GameObject particles = Make("Particulas", 0, 0, 5);
		ParticleEmitter emitter = particles.AddComponent<ParticleEmitter>();
		// That is about 3 particles a second, each living about 10 seconds. At 1/30 s a frame one
		// is added roughly every tenth frame, and some 30 are alive once the count settles.
		emitter.minEmission = 2;
		emitter.maxEmission = 4;
		emitter.minEnergy = 5;
		emitter.maxEnergy = 15;
		// Chispa is taken out of the scene, so it never runs or collides. Instantiate on its
		// Transform returns the Transform of a copy placed in the scene.
		particles.AddComponent<findcollideparticles>().explosionObject = Host.Prefab("Chispa").transform;

		// Tilted 10 degrees forward, as a quaternion with x below 0, so the credits tilt back first.
		GameObject credits = Make("Creditos", 0, 0, 10);
		credits.transform.rotation = Quaternion.Euler(-350, 0, 0);
		credito roll = credits.AddComponent<credito>();
		roll.camara = creditsCamera;
		roll.camara2 = menuCamera;
		roll.particulas = particles;
		Add<menu>(Make("Menu", 0, 0, 0)).texto = credits;

		GameObject title = Make("Titulo", 0, 0, 0);
		GUIText words = title.AddComponent<GUIText>();
		words.fontSize = 20;
		words.pixelOffset = new Vector2(10, 20);
		title.AddComponent<text>();
		GameObject frame = Make("Marco", 0, 0, 0);
		frame.AddComponent<GUITexture>().pixelInset = new Rect(10, 10, 100, 50);
		frame.AddComponent<texture2>();

		rotater logo = Make("Logo", 0, 2, 5).AddComponent<rotater>();
		logo.xSpeed = logo.ySpeed = logo.zSpeed = 30;
		rotater cube = Make("Cubo", 3, 2, 5).AddComponent<rotater>();
		cube.manual = true;
		cube.xSpeed = cube.ySpeed = 90;
	}

	static void Laberinto () {
		// A centre at y -0.5 and a height of 1 put the top at y 0. The player's controller,
		// centred at y 1 with height 2, has its bottom there, and the 0.1 look below overlaps this
		// box, so isGrounded holds from the first frame.
		Box(Make("Suelo", 0, -0.5f, 0), 200, 1, 200);
		GameObject player = Make("Jugador", 0, 1, 0, "Player");
		player.AddComponent<CharacterController>();
		// Its fields are set further down, once their objects exist. No script gets Start before
		// the next Frame, so that order changes nothing.
		guitexture hud = Add<guitexture>(player);
		player.AddComponent<u>();

		GameObject view = Make("CamaraPrincipal", 0, 1, 0, "MainCamera");
		view.AddComponent<Camera>();
		view.AddComponent<drogas>();
		FollowTransform follow = view.AddComponent<FollowTransform>();
		follow.targetTransform = player.transform;
		follow.faceForward = true;

		GameObject torch = Make("Antorcha", 0, 1, 0);
		torch.AddComponent<torchelight>();
		torch.AddComponent<AudioSource>();
		lluvia rain = view.AddComponent<lluvia>();
		rain.aq = Make("Lluvia", 0, 5, 0, active: false);
		rain.antorch = torch;

		GameObject flashlight = Make("Linterna", 0, 1, 0, active: false);
		GameObject beam = Make("LuzLinterna", 0, 1, 0);
		beam.AddComponent<Light>();
		GameObject vision = Make("Vision", 0, 1, 0, active: false);
		vision.AddComponent<Light>();
		GameObject photoCamera = Make("CamaraFoto", 0, 1, 0, active: false);
		photoCamera.AddComponent<Camera>();

		GameObject ghost = Make("Fantasma", 0, 1, 24, "Enemigo1");
		// Because this is a trigger, overlapping the player's controller sends OnTriggerEnter to
		// the scripts of both objects.
		Box(ghost, 1, 2, 1, true);
		// While disabled, the agent is not moved by Host.Simulate, whatever its destination.
		ghost.AddComponent<NavMeshAgent>().enabled = false;
		ghost.AddComponent<seguirpj>().Jugador = player.transform;
		GameObject voice = Make("VozFantasma", 0, 1, 24);
		voice.AddComponent<AudioSource>();

		GameObject shop = Make("Tienda", 0, 0, 0);
		GameObject left = Make("PadIzquierdo", 0, 0, 0);
		GameObject right = Make("PadDerecho", 0, 0, 0);
		foreach (GameObject pad in new[] { left, right }) {
			pad.AddComponent<GUITexture>();
			pad.AddComponent<Joystick>().enabled = false;
		}
		joysticks labels = left.AddComponent<joysticks>();
		labels.jugador = player;
		labels.otro = right;
		labels.style = new GUIStyle();
		labels.style2 = new GUIStyle();

		GameObject finish = Zone("Meta", "Finish", 0, -40, 4, 4);
		GameObject map = Make("Mapa", -20, 1.5f, -28, active: false);
		Box(map, 3, 3, 0.2f);
		Add<tamanio2>(map);
		GameObject compass = Make("Brujula", 0, 1, 0, active: false);
		compass.AddComponent<brujula>().target = finish.transform;
		Make("Lampara1", 10, 3, 10, "Luz").AddComponent<Light>().enabled = false;
		Make("Lampara2", -10, 3, 10, "Luz").AddComponent<Light>().enabled = false;

		hud.alphaa = 1;
		hud.player = player.transform;
		hud.target = Make("Inicio", 0, 1, 0).transform;
		hud.prefab = Host.Prefab("Restos").transform;
		hud.palo = torch;
		hud.linterna = flashlight;
		hud.luz = beam;
		hud.vision = vision;
		hud.compra = shop;
		hud.kamara = photoCamera;
		hud.fantasma = ghost;
		hud.fantasma2 = voice;

		menubuy buy = Add<menubuy>(shop);
		buy.solucion1 = buy.guitexture1 = false;
		buy.right2 = right;
		buy.left2 = left;
		buy.map1 = map;
		buy.tesoros = Make("MarcasTesoro", 0, 0, 0, active: false);
		buy.solucion = Make("MarcasSalida", 0, 0, 0, active: false);
		buy.kamara = photoCamera;
		buy.publicidad2 = Make("Publicidad", 0, 0, 0, active: false);
		buy.solucionplane = Make("PlanoTotal", 0, 0, 0, active: false);
		buy.enemigo = ghost;
		buy.player = player;
		buy.camara = view;
		buy.linterna2 = flashlight;
		buy.paraguas2 = Make("Paraguas", 0, 1, 0, active: false);
		buy.brujula2 = compass;
		buy.vision2 = vision;
		buy.palo = torch;

		menupause pause = Add<menupause>(shop);
		pause.right = pause.right2 = right;
		pause.left = pause.left2 = left;
		pause.kamara = photoCamera;
		pause.player = player;
		pause.book = Make("Diario", 0, 0, 0, active: false);
		pause.fondo = Make("FondoPausa", 0, 0, 0, active: false);

		Zone("Control", "pared", 0, 10, 4, 2);
		Zone("Laboratorio", "Lab", 0, 20, 10, 10);
		Zone("Tesoro", "Tesoro", 20, 0, 6, 6);
		// These solid boxes sit inside the Tesoro zone (x 17 to 23) but raise no trigger messages
		// with it. Neither they nor the zone have a controller or a Rigidbody, so only the player
		// sets the zone off.
		Box(Make("Moneda", 19, 0.25f, 0, "TMoneda"), 1, 0.5f, 1);
		Box(Make("Anillo", 21, 0.25f, 0, "TAnillo"), 1, 0.5f, 1);
		Zone("Encender", "Encender", -20, 0, 8, 8);
		GameObject campfire = Make("Fogata", -20, 1, 6, "Fuego");
		Box(campfire, 1, 2, 1);
		campfire.AddComponent<Light>();
		campfire.AddComponent<flicker>();
		Zone("ZonaTienda", "Menu", -20, 20, 8, 8);
		Box(Make("Mostrador", -20, 1, 26, "Buy"), 2, 2, 1);

		fireworks rockets = Zone("ZonaFuegos", "Untagged", 20, 20, 4, 4).AddComponent<fireworks>();
		// The rockets have no collider, so they touch no trigger. Host moves each one by its
		// velocity every frame.
		rockets.fire = Make("Cohete1", 18, 1, 24).AddComponent<Rigidbody>();
		rockets.fire2 = Make("Cohete2", 22, 1, 24).AddComponent<Rigidbody>();
		rockets.expl = Host.Prefab("Explosion");

		imagenaparece scare = Add<imagenaparece>(Zone("Susto", "Untagged", 20, -20, 4, 4));
		scare.activo = Make("SustoActivo", 20, 1, -20, active: false);
		scare.desactivo = Make("SustoInactivo", 20, 1, -20);

		GameObject photo = Make("Foto", -20, 1.5f, -16);
		Box(photo, 3, 3, 0.2f);
		Add<tamanio>(photo);
		GameObject wall = Make("Muro", 60, 2, 0);
		// A scale of 20 by 4 by 1 stretches the unit box, so the wall spans x 50 to 70 and y 0 to
		// 4.
		wall.transform.localScale = new Vector3(20, 4, 1);
		Box(wall, 1, 1, 1);
		wall.AddComponent<Renderer>();
		wall.AddComponent<texture>();
	}
}
