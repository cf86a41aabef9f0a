/*
 * Checks the maze level through the player's view. Each test builds a fresh maze with Play.Maze,
 * which hands back the player's guitexture. It then drives the game with text commands (tap x y,
 * wait seconds, move dx dy dz, turn degrees, axis) through Play.Run. It reads back game fields,
 * which objects are active or gone, and what Host recorded as drawn. Screen points such as (100,
 * 60) or (640, 280) stand for on-screen buttons, and the comments below name them by what the
 * assertions expect of them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MazeTests {
	/// <summary>
	/// Counts only recorded draws whose name equals what exactly, so a label drawn as "98.5" does
	/// not count as "98".
	/// </summary>
	static int Count (string what) { return Host.drawn.Count(d => d.what == what); }

	[Fact]
	public void CycleButtonMovesThroughTheEquipment () {
		guitexture hud = Play.Maze();
		joysticks labels = Play.Get<joysticks>("PadIzquierdo");
		hud.linternaon = true;
		hud.articulos = 3;
		// The cycle button is at (100, 60). With linternaon set and articulos at 3, the expected
		// sequence is Nothing, Torch, Flashlight, then Nothing again.
		Play.Run("tap 100 60", "wait 0.1");
		Assert.Equal("Nothing", labels.arma);
		Play.Run("tap 100 60", "wait 0.1");
		Assert.Equal("Torch", labels.arma);
		// The torch is lit by hand just before the switch, so the next assertion shows that moving
		// on to the flashlight puts it out (IntensityLight back to 0).
		hud.palo.GetComponent<torchelight>().IntensityLight = 1.5f;
		Play.Run("tap 100 60", "wait 0.1");
		Assert.Equal(0, hud.palo.GetComponent<torchelight>().IntensityLight);
		Assert.Equal("Flashlight", labels.arma);
		Play.Run("tap 100 60", "wait 0.1");
		Assert.Equal("Nothing", labels.arma);
	}

	[Fact]
	public void FlashlightAndNightVisionDrainTheirCharge () {
		guitexture hud = Play.Maze();
		hud.linterna.SetActive(true);
		Play.Run("wait 2");
		// Two seconds of a lit flashlight should leave pila near 98, and the label is expected to
		// be drawn as the text "98" exactly twice.
		Assert.InRange(hud.pila, 97.5f, 98.5f);
		Assert.Equal(2, Count("98"));
		// The button at (100, 170) switches the active light; the first tap turns luz off and the
		// tap after a one-second wait turns it back on.
		Play.Run("tap 100 170");
		Assert.False(hud.luz.activeSelf);
		Play.Run("wait 1", "tap 100 170");
		Assert.True(hud.luz.activeSelf);
		Assert.InRange(hud.pila, 95, 96);
		hud.linterna.SetActive(false);
		hud.vision.SetActive(true);
		Play.Run("wait 1");
		// The night vision draws on a separate charge, bateria, which should be near 99 after one
		// second.
		Assert.InRange(hud.bateria, 98.5f, 99.5f);
		Play.Run("tap 100 170");
		Assert.False(hud.vision.GetComponent<Light>().enabled);
	}

	[Fact]
	public void RunDownBatteryCannotBeSwitchedOn () {
		guitexture hud = Play.Maze();
		hud.linterna.SetActive(true);
		hud.pila = 0.5f;
		Play.Run("wait 1");
		// A charge of 0.5 cannot outlast one second, so pila is expected at exactly 0, not below,
		// with conpilas cleared and the light forced off.
		Assert.True(hud.pila == 0 && !hud.conpilas && !hud.luz.activeSelf);
		Play.Run("tap 100 170");
		Assert.False(hud.luz.activeSelf);
		hud.pila = 50;
		Play.Run("wait 0.1", "tap 100 170");
		Assert.True(hud.luz.activeSelf);
		// 47.5 is 2.5 below the 50 set by hand, give or take 0.2.
		Assert.Equal(47.5f, hud.pila, 0.2f);
	}

	[Fact]
	public void CameraItemButtonTurnsItOffAndOn () {
		guitexture hud = Play.Maze();
		// Before kamara is active the camera button at (100, 270) draws nothing; once active, each
		// tap flips its Camera between off (drawing texture512) and on.
		Play.Run("tap 100 270");
		Assert.False(Play.Drew("texture511"));
		hud.kamara.SetActive(true);
		Play.Run("tap 100 270", "wait 0.1");
		Assert.False(hud.kamara.GetComponent<Camera>().enabled);
		Assert.True(Play.Drew("texture512"));
		Play.Run("tap 100 270");
		Assert.True(hud.kamara.GetComponent<Camera>().enabled);
	}

	[Fact]
	public void TreasuresArePickedForTheirPoints () {
		guitexture hud = Play.Maze();
		// Nineteen units along x puts the player in reach of a treasure, shown by the texture43
		// prompt; the action button is at (640, 280).
		Play.Run("move 19 0 0");
		Assert.True(Play.Drew("texture43"));
		float before = hud.puntuacion;
		Play.Run("tap 640 280");
		// The pick is worth about 125, with up to one extra point of score that grows with time.
		Assert.InRange(hud.puntuacion - before, 125, 126);
		Play.Run("wait 0.1");
		Assert.Null(Host.Find("Moneda"));
		Assert.False(Play.Drew("texture43"));
		Play.Run("move 2 0 0", "tap 640 280");
		// The running total of 275 to 277 means the second treasure adds about 150. Five units
		// further along z nothing is in reach, so agarrar stays false.
		Assert.InRange(hud.puntuacion - before, 275, 277);
		Play.Run("move 0 0 5", "tap 640 280");
		Assert.False(hud.agarrar);
	}

	[Fact]
	public void ScoreGrowsOverTimeUpToTheCap () {
		guitexture hud = Play.Maze();
		Play.Run("wait 2");
		// Score grows about one point per second, so two seconds give 2 to 2.3.
		Assert.InRange(hud.puntuacion, 2, 2.3f);
		Assert.Equal(2, Count("2"));
		hud.puntuacion = 9998.9f;
		Play.Run("wait 1");
		// Starting at 9998.9, one more second would reach 9999.9 uncapped; the expected 9999 to
		// 9999.1 shows the cap holds it near 9999.
		Assert.InRange(hud.puntuacion, 9999, 9999.1f);
	}

	[Fact]
	public void LeavingTheLabStopsTheScoreAndTheGhost () {
		guitexture hud = Play.Maze();
		Play.Run("move 0 0 15");
		Assert.True(hud.fantasma.GetComponent<NavMeshAgent>().enabled);
		// Stepping back from z 15 to z 9 leaves the lab, which clears dinero and stops the ghost's
		// NavMeshAgent; score then stays frozen until the player walks back in.
		Play.Run("move 0 0 -6");
		Assert.False(hud.dinero || hud.fantasma.GetComponent<NavMeshAgent>().enabled);
		float score = hud.puntuacion;
		Play.Run("wait 1");
		Assert.Equal(score, hud.puntuacion);
		Play.Run("move 0 0 6");
		Assert.True(hud.dinero);
	}

	[Fact]
	public void GhostCatchesThePlayerAndGoesBack () {
		guitexture hud = Play.Maze();
		Play.Run("move 0 0 15", "wait 2.5");
		Assert.True(hud.fantasma2.audio.isPlaying);
		Play.Run("wait 1");
		// Being caught puts the player at (0, 7, 10) and leaves a Restos(Clone) lying at y 0.1.
		// The ghost starts away from (0, 1, 24) and is back there five seconds later.
		Assert.Equal(new Vector3(0, 7, 10), hud.player.position);
		Assert.Equal(0.1f, Host.Find("Restos(Clone)").transform.position.y);
		Assert.NotEqual(new Vector3(0, 1, 24), hud.fantasma.transform.position);
		Play.Run("wait 5");
		Assert.Equal(new Vector3(0, 1, 24), hud.fantasma.transform.position);
	}

	[Fact]
	public void TorchIsLitFacingTheCampfire () {
		guitexture hud = Play.Maze();
		// At x -20 the campfire is near but behind the player's view: ignite stays false and the
		// hint is not drawn, and after a 90-degree turn texture41 is not drawn either.
		Play.Run("move -20 0 0");
		Assert.False(hud.ignite);
		Assert.False(Play.Drew("Ignite the torch with the campfire"));
		Play.Run("turn 90");
		Assert.False(Play.Drew("texture41"));
		// Turning back and tapping the action button lights the torch at 1.5 and starts its sound.
		Play.Run("turn -90", "tap 640 280");
		Assert.Equal(1.5f, hud.palo.GetComponent<torchelight>().IntensityLight);
		Assert.True(hud.palo.audio.isPlaying);
	}

	[Fact]
	public void CounterOpensTheShop () {
		guitexture hud = Play.Maze();
		hud.kamara.SetActive(true);
		// At (-20, 0, 20) the action tap opens the shop. It hides the HUD and the left pad and
		// turns off the camera item, which the exit button at (1160, 70) turns back on.
		Play.Run("move -20 0 20", "tap 640 280", "wait 0.1");
		Assert.True(Play.Drew("texturebuy"));
		Assert.False(hud.enabled || Host.Find("PadIzquierdo").activeSelf || hud.kamara.GetComponent<Camera>().enabled);
		Play.Run("tap 1160 70");
		Assert.True(hud.kamara.GetComponent<Camera>().enabled);
	}

	[Fact]
	public void ShopSellsEveryItemAndExits () {
		guitexture hud = Play.Maze();
		hud.compra.GetComponent<menubuy>().pauseEnabled2 = true;
		hud.puntuacion = 20000;
		string rows = "tap 400 207,tap 400 280,tap 400 352,tap 400 424,tap 400 497";
		// Rows are tapped in three passes separated by (850, 630); the second pass also takes a
		// sixth row at (400, 569). The prices of all the rows bought must sum to 9450 points.
		Play.Run(rows.Split(','));
		Assert.True(Play.Drew("Bougth"));
		Play.Run("tap 850 630");
		Play.Run((rows + ",tap 400 569,tap 850 630," + rows).Split(','));
		Assert.Equal(20000 - 9450, hud.puntuacion, 0.01f);
		Assert.True(Play.Get<lluvia>("CamaraPrincipal").paraguas && Host.Find("Paraguas").activeSelf);
		Assert.True(Host.Find("Brujula").activeSelf && hud.kamara.activeSelf && Host.Find("Publicidad").activeSelf);
		Assert.All(GameObject.FindGameObjectsWithTag("Luz"), l => Assert.True(l.GetComponent<Light>().enabled));
		Assert.True(hud.linternaon && hud.visionon && hud.articulos == 4 && hud.vision.activeSelf);
		Assert.True(hud.pila == 200 && hud.bateria == 200);
		Assert.Equal(60, Play.Get<drogas>("CamaraPrincipal").droga);
		tamanio2 map = Play.Get<tamanio2>("Mapa");
		Assert.True(map.normal && map.salida && map.fantasmas && Host.Find("MarcasSalida").activeSelf && Host.Find("MarcasTesoro").activeSelf);
		Assert.True(Host.Find("PlanoTotal").activeSelf && !hud.fantasma.activeSelf);
		Play.Run("wait 1.1");
		// The "Bougth" message is gone within 1.1 seconds of the last purchase.
		Assert.False(Play.Drew("Bougth"));
		Play.Run("tap 1160 70", "wait 0.1");
		Assert.True(hud.enabled && Host.Find("PadIzquierdo").activeSelf);
		Assert.False(Play.Drew("texturebuy"));
	}

	[Fact]
	public void BuyingShortOfPointsTakesNothing () {
		guitexture hud = Play.Maze();
		menubuy shop = hud.compra.GetComponent<menubuy>();
		shop.pauseEnabled2 = true;
		Play.Run("wait 0.1");
		hud.puntuacion = 99;
		Play.Run("tap 400 207");
		// With 99 points the first row is refused: the warning appears, paraguas stays false and
		// no points are taken.
		Assert.True(Play.Drew("You haven't got enough money"));
		Assert.False(shop.paraguas);
		Assert.Equal(99, hud.puntuacion);
		// Tapping (270, 630) must leave pagina1 at 0, and the warning clears within 1.1 seconds.
		Play.Run("tap 270 630", "wait 1.1");
		Assert.Equal(0, shop.pagina1);
		Assert.False(Play.Drew("You haven't got enough money"));
	}

	[Fact]
	public void PauseMenuJournalResumeMainMenuAndQuit () {
		guitexture hud = Play.Maze();
		// The pause button at (1170, 60) freezes time and sound and hides the HUD. In the pause
		// menu, (560, 250) opens the journal, (1170, 70) closes it, (560, 100) resumes, (560, 400)
		// goes to the main menu and (560, 560) quits.
		Play.Run("tap 1170 60", "wait 0.1");
		Assert.True(Time.timeScale == 0 && AudioListener.volume == 0 && !hud.enabled);
		Assert.True(Host.Find("FondoPausa").activeSelf && !Host.Find("PadDerecho").activeSelf);
		Play.Run("tap 560 250");
		Assert.True(Host.Find("Diario").activeSelf);
		Play.Run("tap 1170 70");
		Assert.False(Host.Find("Diario").activeSelf);
		Play.Run("tap 560 100");
		Assert.True(Time.timeScale == 1 && hud.enabled && Host.Find("PadDerecho").activeSelf);
		Play.Run("tap 1170 60", "wait 0.1");
		Assert.Contains("loaded Menu", Play.Run("tap 560 400"));
		// Leaving for the main menu must restore timeScale and volume to 1, or the menu would
		// start frozen and silent.
		Assert.True(Time.timeScale == 1 && AudioListener.volume == 1);
		// A fresh maze is needed because the menu command left the level.
		Play.Maze();
		Assert.Contains("quit", Play.Run("tap 1170 60", "wait 0.1", "tap 560 560"));
	}

	[Fact]
	public void ScreenFadesInAndOut () {
		guitexture hud = Play.Maze();
		Assert.True(Play.Drew("text"));
		Play.Run("wait 1");
		// One second after the start the fade value alphaa sits between 0.4 and 0.5; with sube
		// set, half a second raises it by about a quarter.
		Assert.InRange(hud.alphaa, 0.4f, 0.5f);
		hud.sube = true;
		Play.Run("wait 0.5");
		Assert.InRange(hud.alphaa, 0.65f, 0.75f);
	}

	[Fact]
	public void FinishLoadsTheMenu () {
		Play.Maze();
		// Walking 38 units back reaches the finish, which loads Menu.
		Assert.Contains("loaded Menu", Play.Run("move 0 0 -38"));
	}

	[Fact]
	public void RainPutsTheTorchOutWithoutTheUmbrella () {
		guitexture hud = Play.Maze();
		lluvia rain = Play.Get<lluvia>("CamaraPrincipal");
		torchelight torch = hud.palo.GetComponent<torchelight>();
		torch.IntensityLight = 1.5f;
		// Each time overheating is set to 0.001 and 0.1 seconds pass, the rain flips: on the first
		// time and off the second. While it rains, the torch goes out unless paraguas is set.
		rain.overheating = 0.001f;
		Play.Run("wait 0.1");
		Assert.True(rain.lluviaon && rain.aq.activeSelf);
		Assert.Equal(0, torch.IntensityLight);
		rain.paraguas = true;
		torch.IntensityLight = 1.5f;
		Play.Run("wait 0.1");
		Assert.Equal(1.5f, torch.IntensityLight);
		rain.overheating = 0.001f;
		Play.Run("wait 0.1");
		Assert.False(rain.lluviaon || rain.aq.activeSelf);
	}

	[Fact]
	public void DrugWidensTheViewThenWindsBack () {
		Play.Maze();
		drogas drug = Play.Get<drogas>("CamaraPrincipal");
		drug.droga += 50;
		Play.Run("wait 0.1");
		// Right after droga rises by 50 the main camera's field of view is expected at 110, and
		// three seconds after overheating is cut it winds back to 60 with drogado at 0.
		Assert.Equal(110, Play.Get<Camera>("CamaraPrincipal").fieldOfView);
		drug.overheating = 0.1f;
		Play.Run("wait 3");
		Assert.Equal(60, Play.Get<Camera>("CamaraPrincipal").fieldOfView);
		Assert.Equal(0, drug.drogado);
	}

	[Fact]
	public void PadsAndLabelsFollowTheScreen () {
		Play.Maze();
		// Both pads share size 235 and y 125; the left one sits at x 201 and the right one at x
		// 844.
		Assert.Equal(new Rect(201, 125, 235, 235), Play.Get<GUITexture>("PadIzquierdo").pixelInset);
		Assert.Equal(new Rect(844, 125, 235, 235), Play.Get<GUITexture>("PadDerecho").pixelInset);
		Assert.True(Play.Get<Joystick>("PadDerecho").enabled && Play.Get<Joystick>("PadIzquierdo").enabled);
		// The starting item label "Torch" and the campfire hint are each drawn exactly twice.
		Assert.Equal(2, Count("Torch"));
		Assert.Equal(2, Count("Ignite the torch with the campfire"));
	}

	[Fact]
	public void CompassKeepsPointingAtTheFinish () {
		Play.Maze();
		GameObject compass = Host.Find("Brujula");
		compass.SetActive(true);
		compass.transform.position = new Vector3(30, 2, -40);
		Play.Run("wait 0.1");
		// From (30, 2, -40) the finish lies toward -x, so after one frame the compass's forward x
		// must be near -1.
		Assert.True(compass.transform.forward.x < -0.99f);
	}

	[Fact]
	public void CameraFollowsThePlayer () {
		guitexture hud = Play.Maze();
		// The camera sits on the player, and a 90-degree turn from the start should face +x.
		Play.Run("move 3 0 2", "turn 90");
		Transform view = Host.Find("CamaraPrincipal").transform;
		Assert.Equal(hud.player.position, view.position);
		Assert.True(view.forward.x > 0.99f);
	}

	[Fact]
	public void CampfireLightFlickers () {
		Play.Maze();
		Light fire = Play.Get<Light>("Fogata");
		bool on = false, off = false;
		// 300 waits of 0.03 seconds cover 9 seconds, long enough to see the light both on and off
		// at least once.
		for (int i = 0; i < 300; i++) {
			Play.Run("wait 0.03");
			on |= fire.enabled;
			off |= !fire.enabled;
		}
		Assert.True(on && off);
	}

	[Fact]
	public void ScareShowsItsPictureOnceThenIsGone () {
		Play.Maze();
		AudioSource sound = Play.Get<AudioSource>("Susto");
		Play.Run("move 20 0 -18");
		// The spot at (20, 0, -18) sets off the scare sound. Its picture appears within 0.2
		// seconds and is gone two seconds later, and the Susto object is removed, so it cannot
		// fire again.
		Assert.True(sound.isPlaying);
		Play.Run("wait 0.2");
		Assert.True(Play.Drew("aTexture"));
		Play.Run("wait 2");
		Assert.False(Play.Drew("aTexture"));
		Assert.True(Host.Find("SustoActivo").activeSelf);
		Assert.False(Host.Find("SustoInactivo").activeSelf);
		Assert.Null(Host.Find("Susto"));
	}

	[Fact]
	public void PhotoAndBoughtMapOpenOnATap () {
		Play.Maze();
		// The tap at (640, 650) does not open the photo, (640, 400) opens it and (640, 650) then
		// closes it. With the map bought (normal set), facing the other way and tapping shows
		// cTexture, not dTexture.
		Play.Run("move -20 0 -20", "tap 640 650");
		Assert.False(Play.Drew("bTexture"));
		Play.Run("tap 640 400");
		Assert.True(Play.Drew("bTexture"));
		Play.Run("tap 640 650");
		Assert.False(Play.Drew("bTexture"));
		Host.Find("Mapa").SetActive(true);
		Play.Get<tamanio2>("Mapa").normal = true;
		Play.Run("turn 180", "tap 640 400");
		Assert.True(Play.Drew("cTexture"));
		Assert.False(Play.Drew("dTexture"));
	}

	[Fact]
	public void FootstepsPlayWhileWalking () {
		guitexture hud = Play.Maze();
		Play.Run("move 3 0 0");
		// Footsteps sound while moving and stop once a 0.1-second wait passes without a move.
		Assert.True(hud.audio.isPlaying);
		Play.Run("wait 0.1");
		Assert.False(hud.audio.isPlaying);
	}

	[Fact]
	public void FireworksLaunchThenBurst () {
		Play.Maze();
		Rigidbody rocket = Play.Get<Rigidbody>("Cohete1");
		Play.Run("move 20 0 18");
		// Reaching (20, 0, 18) launches the rocket straight up at 20 units per second. Stepping
		// away and back leaves it destroyed, so it tests false, with two explosions that are
		// cleared within 2.1 seconds.
		Assert.Equal(new Vector3(0, 20, 0), rocket.velocity);
		Play.Run("move 0 0 -4", "move 0 0 4");
		Assert.False(rocket);
		Assert.Equal(2, Host.objects.Count(o => o.name == "Explosion(Clone)"));
		Play.Run("wait 2.1");
		Assert.DoesNotContain(Host.objects, o => o.name == "Explosion(Clone)");
	}

	[Fact]
	public void WallTilesItsTextureByWidth () {
		Play.Maze();
		// A texture scale of (2, 1) means the wall repeats its texture twice across its width and
		// once up its height.
		Assert.Equal(new Vector2(2, 1), Play.Get<Renderer>("Muro").material.mainTextureScale);
	}
}
