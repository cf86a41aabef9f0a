/*
 * Shared helpers and menu tests. Play starts the game with Levels.Start, feeds text commands to
 * Program.Command and reads back what the static Host recorded. Since Host's record is shared, the
 * assembly attribute turns off parallel runs so no two tests drive it at once. Play.Maze reaches
 * the maze the way a player would, through the menu's buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the levels as the start builds them, through its own commands.
static class Play {
	/// <summary>
	/// Each command's text output is joined, so tests can look for "loaded Menu", "quit" or "cannot
	/// read" in what a run of commands returned.
	/// </summary>
	public static string Run (params string[] lines) { return string.Concat(lines.Select(Program.Command)); }
	public static bool Drew (string what) { return Host.drawn.Any(d => d.what == what); }
	/// <summary>
	/// Host.Find gives null for a name with no object, so Get on such a name throws
	/// NullReferenceException.
	/// </summary>
	public static T Get<T> (string name) where T : Component { return Host.Find(name).GetComponent<T>(); }

	public static void Menu () {
		Levels.Start();
		Run("wait 0.1");
	}

	// New, then the level button.
	public static guitexture Maze () {
		Menu();
		// (450, 140) toggles the level buttons open and (780, 120) loads Laberinto, as
		// MainMenuTogglesLevelsOpensPagesAndQuits checks.
		Run("tap 450 140", "tap 780 120", "wait 0.1");
		return Get<guitexture>("Jugador");
	}
}

public class MenuTests {
	[Fact]
	public void MainMenuTogglesLevelsOpensPagesAndQuits () {
		Play.Menu();
		Assert.Contains(Host.drawn, d => d.what == "texture1" && d.rect.y == 70 && d.rect.width == 362 && d.rect.height == 145);
		Assert.False(Play.Drew("texture11"));
		Play.Run("tap 450 140");
		Assert.True(Play.Drew("texture11") && Play.Drew("texture12"));
		// The two page buttons are expected to add their links to Host.urls in tap order, so the
		// google one is first.
		Play.Run("tap 780 250", "tap 450 290");
		Assert.Contains("google", Host.urls[0]);
		Assert.Contains("facebook", Host.urls[1]);
		Assert.Contains("loaded Laberinto", Play.Run("tap 780 120"));
		Play.Menu();
		// Two taps on New open and close the level buttons again.
		Play.Run("tap 450 140", "tap 450 140");
		Assert.False(Play.Drew("texture11"));
		Assert.Contains("quit", Play.Run("tap 450 580"));
	}

	[Fact]
	public void TapOutsideEveryButtonAndUnreadableLinesDoNothing () {
		Play.Menu();
		// Corner taps hit no button, so nothing may change: nueva stays false, no link opens,
		// nothing quits, Menu stays loaded and credito's inicio stays set.
		Play.Run("tap 10 10", "tap 1200 700");
		Assert.False(Play.Get<menu>("Menu").nueva);
		Assert.True(Host.urls.Count == 0 && !Host.quit && Host.level == "Menu");
		Assert.True(Play.Get<credito>("Creditos").inicio);
		// Replace drops any carriage return, so the check holds whichever newline the output uses.
		Assert.Equal("cannot read: tap here\n", Play.Run("tap here").Replace("\r", ""));
		Assert.StartsWith("cannot read", Play.Run("wait"));
		Assert.StartsWith("no object Nadie", Play.Run("inspect Nadie"));
	}

	[Fact]
	public void CreditsRollFromTheButtonAndPlayAgain () {
		Play.Menu();
		GameObject credits = Host.Find("CamaraCreditos"), camera = Host.Find("CamaraMenu"), particles = Host.Find("Particulas");
		// Two passes check that the credits can roll again after the first run ends.
		for (int run = 0; run < 2; run++) {
			Quaternion before = Host.Find("Creditos").transform.rotation;
			Play.Run("tap 450 430", "wait 0.1");
			Assert.True(credits.activeSelf);
			Assert.False(camera.activeSelf || particles.activeSelf);
			// After eight seconds the credits have turned and esperar3 is set; six seconds later
			// the menu camera and particles are back.
			Play.Run("wait 8");
			Assert.NotEqual(before, Host.Find("Creditos").transform.rotation);
			Assert.True(Play.Get<credito>("Creditos").esperar3);
			Play.Run("wait 6");
			Assert.False(credits.activeSelf);
			Assert.True(camera.activeSelf && particles.activeSelf);
		}
	}

	[Fact]
	public void HotParticlesBurstIntoExplosions () {
		Play.Menu();
		Play.Run("wait 3");
		ParticleEmitter emitter = Play.Get<ParticleEmitter>("Particulas");
		Assert.True(emitter.particleCount > 0);
		// After three seconds live particles exist, none with energy above 10, and at least one
		// Chispa(Clone) has appeared.
		Assert.All(emitter.particles, p => Assert.True(p.energy <= 10));
		Assert.Contains(Host.objects, o => o.name == "Chispa(Clone)");
	}

	[Fact]
	public void TextAndPictureScaleWithScreenHeight () {
		Play.Menu();
		GUIText words = Play.Get<GUIText>("Titulo");
		Assert.Equal(58, words.fontSize);
		// The expected offset (29, 58) is half the 58 font size across and the full size up; the
		// picture is 290 wide and 145 high.
		Assert.Equal(new Vector2(29, 58), words.pixelOffset);
		Assert.Equal(new Rect(10, 10, 290, 145), Play.Get<GUITexture>("Marco").pixelInset);
	}

	[Fact]
	public void RotatersTurnByThemselvesOrByTheAxes () {
		Play.Menu();
		Transform logo = Host.Find("Logo").transform, cube = Host.Find("Cubo").transform;
		Quaternion start = logo.rotation;
		Play.Run("wait 1");
		Assert.NotEqual(start, logo.rotation);
		Assert.Equal(Quaternion.identity, cube.rotation);
		// The logo turns on its own, while the cube holds still until an axis is held; one second
		// of axis 1 0 turns it to face +x, and at axis 0 0 it stops.
		Play.Run("axis 1 0", "wait 1");
		Assert.True(cube.forward.x > 0.9f);
		Play.Run("axis 0 0");
		start = cube.rotation;
		Play.Run("wait 1");
		Assert.Equal(start, cube.rotation);
	}
}
