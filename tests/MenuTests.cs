/*
 * Checks the menu, control and finish scripts by building only the objects each one reads, running
 * frames, some with a touch at a target's pixel, and asserting on what results. The checks cover
 * animations, shown textures, saved PlayerPrefs values, the loaded level and which objects are
 * active. Tests that load levels register builders first, since LoadLevel only succeeds for a
 * registered level and builds it at the end of a frame. Engine.Reset midway starts a second scene
 * while PlayerPrefs keep their values, as Reset leaves them untouched.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	static menu Menu()
	{
		// Put on the camera, so Menu().animation is the camera's Animation, the one the tests
		// expect the buttons to play.
		menu script = MainCamera().gameObject.AddComponent<menu>();
		script.nazwa_animacji_start = "start";
		script.nazwa_animacji_opcje = "opcje";
		script.nazwa_animacji_opcje_wstecz = "opcje_wstecz";
		script.auta = new[] { new Texture { name = "auto0" }, new Texture { name = "auto1" }, new Texture { name = "auto2" } };
		script.trasa = new[] { new Texture { name = "trasa0" }, new Texture { name = "trasa1" }, new Texture { name = "trasa2" } };
		script.auto_obecne = Add<Renderer>("auto_obecne").gameObject;
		script.trasa_obecne = Add<Renderer>("trasa_obecne").gameObject;
		return script;
	}

	static string Shown(GameObject shown)
	{
		return shown.renderer.material.mainTexture.name;
	}

	[Fact]
	public void MenuButtonsPlayTheirAnimations()
	{
		Animation animation = Menu().animation;
		Vector2 start = Target("Start", 100, 100), options = Target("Opcje", 300, 100);
		Frame(start);
		Assert.True(animation.IsPlaying("start"));
		Frame(options);
		Assert.True(animation.IsPlaying("opcje"));
	}

	[Fact]
	public void ChosenCarIsShownSavedAndTheOnlyOneOnTheTrack()
	{
		// Saved before the menu starts, so the first frame shows auto1; the second press of prawo
		// leaves auto2, the last, in place, and each choice is saved.
		PlayerPrefs.SetInt("auto", 1);
		menu script = Menu();
		Vector2 right = Target("prawo", 100, 100), left = Target("lewo", 300, 100);
		Frame();
		Assert.Equal("auto1", Shown(script.auto_obecne));
		Frame(right);
		Frame(right);
		Assert.Equal("auto2", Shown(script.auto_obecne));
		Assert.Equal(2, PlayerPrefs.GetInt("auto"));
		Frame(left);
		Assert.Equal("auto1", Shown(script.auto_obecne));
		Assert.Equal(1, PlayerPrefs.GetInt("auto"));
		// Reset keeps PlayerPrefs, so auto is still 1 for the three cars built next.
		Engine.Reset();
		PlayerCar_Script[] cars = { Car(0), Car(1), Car(2) };
		Frame();
		cars[1].gameObject.tag = "Untagged";
		// Null only if the frame left cars 0 and 2 unfindable by the car tag, so car 1 was the
		// sole car.
		Assert.Null(GameObject.FindGameObjectWithTag("car"));
	}

	[Fact]
	public void ChosenTrackIsShownAndStartsTheRace()
	{
		Action nothing = () => { };
		Application.AddLevel("menu", nothing);
		Application.AddLevel("trasa1", nothing);
		Application.AddLevel("trasa2", nothing);
		menu script = Menu();
		Vector2 next = Target("prawo_trasa", 100, 100), race = Target("Start_wyscig", 300, 100);
		Frame(Target("lewo_trasa", 500, 100));
		Assert.Equal("trasa1", Shown(script.trasa_obecne));
		Frame(next);
		Assert.Equal("trasa2", Shown(script.trasa_obecne));
		Frame(race);
		// Starting the race with trasa2 shown loads index 2, registered as "trasa2".
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ChosenControlsAreSavedAndShownOnTheTrack()
	{
		Animation animation = Menu().animation;
		Frame(Target("sterowanie2", 100, 100));
		// The button sterowanie2 saves 1, and scheme 1 then shows acc, break and akcelerometr,
		// even though akcelerometr starts inactive, and hides lewo, prawo and kolo.
		Assert.Equal(1, PlayerPrefs.GetInt("sterowanie"));
		Assert.True(animation.IsPlaying("opcje_wstecz"));
		Engine.Reset();
		sterowanie controls = Add<sterowanie>("sterowanie");
		GameObject[] shown = { controls.acc = new GameObject("acc"), controls.brk = new GameObject("break"), controls.akcelerometr = new GameObject("akcelerometr") };
		GameObject[] hidden = { controls.left = new GameObject("lewo"), controls.right = new GameObject("prawo"), controls.kolo = new GameObject("kolo") };
		controls.akcelerometr.active = false;
		Frame();
		Assert.All(shown, go => Assert.True(go.active));
		Assert.All(hidden, go => Assert.False(go.active));
	}

	[Fact]
	public void ControlObjectSavesItsSchemeAndTheReadoutShowsIt()
	{
		MainCamera();
		Add<EasyTouch>("EasyTouch");
		Button<sterowanie_menu>(10, 10).nr_sterowania = 2;
		Button<sterowanie_menu>(300, 10).nr_sterowania = 1;
		jakiesterowanie readout = Add<TextMesh>("przechylenie").gameObject.AddComponent<jakiesterowanie>();
		readout.napis = Add<TextMesh>("napis").gameObject;
		readout.napis1 = Add<TextMesh>("napis1").gameObject;
		Input.acceleration = new Vector3(0.2f, 0, 0);
		Frame(new Vector2(10, 10));
		Assert.Equal(2, PlayerPrefs.GetInt("sterowanie"));
		Assert.Equal("-1", ((TextMesh)readout.GetComponent(typeof(TextMesh))).text);
		Assert.Equal("2", ((TextMesh)readout.napis.GetComponent(typeof(TextMesh))).text);
		Assert.Equal("0", ((TextMesh)readout.napis1.GetComponent(typeof(TextMesh))).text);
	}

	[Fact]
	public void FinishSavesTheNextTrackWhichTheMenuKeepsAndUnlocks()
	{
		// Filled by the menu builder each time level 0 is built, so after the second menu load
		// they hold the new locks.
		trasa_blokada[] locks = new trasa_blokada[2];
		ladowanie_ptkb finish = null;
		Application.AddLevel("menu", () =>
		{
			Menu();
			for (int i = 0; i < 2; i++)
			{
				locks[i] = Add<trasa_blokada>("trasa_blokada" + i);
				locks[i].level_static = i + 1;
				locks[i].blokada = new GameObject("blokada" + i);
			}
		});
		Application.AddLevel("trasa1", () =>
		{
			finish = Add<ladowanie_ptkb>("meta");
			finish.kamera = MainCamera().gameObject;
			finish.nazwa_animacji_przyciskow = "koniec_wyscigu";
			finish.pozycja_b = new[] { Vector3.zero, new Vector3(0, 0, 50), new Vector3(0, 0, 90) };
			for (int track = 1; track <= 2; track++)
			{
				trasa_gra objects = Add<trasa_gra>("trasa" + track);
				objects.nr_trasy = track;
				objects.gameObject.tag = "trasa" + track;
			}
		});
		Application.LoadLevel(0);
		// Loading takes effect at the end of a frame, so a later frame is needed for the new
		// level's scripts to run Start and Update.
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("trasa"));
		Application.LoadLevel(1);
		Frames(2);
		// With trasa 1 saved, the finish stands at pozycja_b[1], z 50, and the trasa2 object is no
		// longer findable by its tag.
		Assert.Equal(50, finish.transform.position.z);
		Assert.NotNull(GameObject.FindGameObjectWithTag("trasa1"));
		Assert.Null(GameObject.FindGameObjectWithTag("trasa2"));
		// Sent directly, outside any frame, so the saved trasa is 2 at once.
		finish.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("auto"));
		Assert.Equal(2, PlayerPrefs.GetInt("trasa"));
		Assert.True(finish.kamera.animation.IsPlaying("koniec_wyscigu"));
		Application.LoadLevel(0);
		Frames(2);
		Assert.Equal(2, PlayerPrefs.GetInt("trasa"));
		// With trasa 2 saved, the lock with level_static 1 is hidden and the one with 2 stays
		// shown.
		Assert.False(locks[0].blokada.active);
		Assert.True(locks[1].blokada.active);
	}

	[Fact]
	public void EndScreenGoesOnToTheNextLevelOrTheMenu()
	{
		Action endScreen = () =>
		{
			MainCamera();
			Add<next>("ekran_konca");
			Target("nastepnamisja", 100, 100);
			Target("menu", 300, 100);
		};
		Application.AddLevel("menu", () => { });
		Application.AddLevel("trasa1", endScreen);
		Application.AddLevel("trasa2", endScreen);
		// Both track levels build the same end screen, so its targets exist after each load:
		// nastepnamisja takes level 1 to 2, and menu takes level 2 to 0.
		Application.LoadLevel(1);
		Frame();
		Frame(new Vector2(100, 100));
		Assert.Equal(2, Application.loadedLevel);
		Frame(new Vector2(300, 100));
		Assert.Equal(0, Application.loadedLevel);
	}
}
