/*
 * Drives the game's scripts from text commands. A line may set one touch at a pixel, a tilt, one
 * rotation speed for all four wheels of the car KeptCar finds, or a trigger contact between that
 * car and a named object. Every line, known or not, then runs a frame, clears touches and prints a
 * status line. Each level builder records what it makes in the scene dictionary by name. Status
 * adds the menu's shown textures on level 0, or that car's wheel, gear and pitch on other levels.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// Plays Unity's part for the game: builds the menu and the tracks with their Inspector values, loads
// level 0, then runs one 0.1 s frame for each line of standard input.
public static class Program
{
	/// <summary>
	/// Objects of the level being played, by name; a repeated name overwrites its entry, so only
	/// the last object made with it can be looked up.
	/// </summary>
	static readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
	/// <summary>
	/// Order sets each target's pixel, five to a row: "Start" at 80,60, "Credits", the fifth, at
	/// 720,60, and "prawo", the sixth, at 80,180.
	/// </summary>
	static readonly string[] menuTargets = { "Start", "Opcje", "Start_wyscig", "Wyjscie", "Credits", "prawo", "lewo", "sterowanie1", "sterowanie2", "sterowanie3", "wstecz_z_opcji", "trasa", "prawo_trasa", "lewo_trasa" };
	static readonly string[] trackTargets = { "nastepnamisja", "menu", "acc", "break", "lewo", "prawo", "pause", "resume" };

	public static void Main()
	{
		Application.AddLevel("menu", Menu);
		Application.AddLevel("trasa1", Track);
		Application.AddLevel("trasa2", Track);
		Application.LoadLevel(0);
		// LoadLevel only records the request and the level is built at the end of a frame, so this
		// zero-length frame builds the menu before any input is read.
		Engine.RunFrame(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Found before the command runs; on the menu nothing is tagged car, so wheels and
			// enter there throw on the null car.
			PlayerCar_Script car = KeptCar();
			switch (words.Length > 0 ? words[0] : "")
			{
				case "touch":
					// Touches are emptied after the frame, so each touch command is a single Began
					// tap that lasts one frame only.
					Input.touches = new[] { new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = TouchPhase.Began } };
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
					break;
				case "wheels":
					foreach (WheelCollider wheel in new[] { car.FrontLeftWheel, car.FrontRightWheel, car.RearLeftWheel, car.RearRightWheel })
						wheel.rpm = Number(words[1]);
					break;
				case "enter":
					// Both sides get the message, as Unity sends OnTriggerEnter to each of the
					// two. An unknown name throws KeyNotFoundException.
					car.gameObject.SendMessage("OnTriggerEnter", scene[words[1]].GetComponent(typeof(Collider)));
					scene[words[1]].SendMessage("OnTriggerEnter", car.collider);
					break;
			}
			Engine.RunFrame(0.1f);
			Input.touches = new Touch[0];
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses alike under any locale; a missing argument word throws
	/// IndexOutOfRangeException before this is called.
	/// </summary>
	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static string Status()
	{
		string status = "level " + Application.loadedLevel + " " + Application.loadedLevelName + " | sterowanie " + PlayerPrefs.GetInt("sterowanie")
			+ " trasa " + PlayerPrefs.GetInt("trasa") + " auto " + PlayerPrefs.GetInt("auto") + " | timeScale " + Time.timeScale + " | ";
		if (Application.loadedLevel == 0)
			return status + "car " + Shown("auto_obecne") + " track " + Shown("trasa_obecne");
		PlayerCar_Script car = KeptCar();
		return status + "motor " + car.FrontLeftWheel.motorTorque + " brake " + car.FrontLeftWheel.brakeTorque + " steer " + car.FrontLeftWheel.steerAngle
			+ " gear " + car.CurrentGear + " pitch " + car.audio.pitch;
	}

	static PlayerCar_Script KeptCar()
	{
		GameObject car = GameObject.FindGameObjectWithTag("car");
		return car == null ? null : (PlayerCar_Script)car.GetComponent(typeof(PlayerCar_Script));
	}

	static string Shown(string name)
	{
		Texture texture = scene[name].renderer.material.mainTexture;
		return texture == null ? "-" : texture.name;
	}

	static GameObject Make(string name)
	{
		return scene[name] = new GameObject(name);
	}

	static GameObject Camera()
	{
		// The engine removes the old level's objects before a builder runs, so emptying the names
		// here keeps lookups to the new level.
		scene.Clear();
		GameObject camera = Make("kamera");
		// The tag lets Camera.main find this camera, which Targets needs, so Camera must come
		// first in each builder.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		return camera;
	}

	// Each touch target stands where a touch on its pixel hits it.
	static void Targets(string[] names)
	{
		string pixels = "level " + Application.loadedLevel + " touch targets:";
		for (int i = 0; i < names.Length; i++)
		{
			Vector3 pixel = new Vector3(80 + 160 * (i % 5), 60 + 120 * (i / 5), 10);
			Make(names[i]).AddComponent<Collider>().transform.position = UnityEngine.Camera.main.ScreenToWorldPoint(pixel);
			pixels += " " + names[i] + " " + pixel.x + " " + pixel.y + ",";
		}
		Console.WriteLine(pixels.TrimEnd(','));
	}

	static Texture[] Textures(string name)
	{
		return new[] { new Texture { name = name + "0" }, new Texture { name = name + "1" }, new Texture { name = name + "2" } };
	}

	static void Menu()
	{
		menu script = Camera().AddComponent<menu>();
		script.nazwa_animacji_start = "start";
		script.nazwa_animacji_opcje = "opcje";
		script.nazwa_animacji_credits = "credits";
		script.nazwa_animacji_trasy = "trasy";
		script.nazwa_animacji_Wyjscie = "wyjscie";
		script.nazwa_animacji_opcje_wstecz = "opcje_wstecz";
		script.auta = Textures("auto");
		script.trasa = Textures("trasa");
		script.auto_obecne = Make("auto_obecne").AddComponent<Renderer>().gameObject;
		script.trasa_obecne = Make("trasa_obecne").AddComponent<Renderer>().gameObject;
		Targets(menuTargets);
		Make("AdmobBanner").AddComponent<AdmobBanner>();
		for (int track = 1; track <= 2; track++)
		{
			trasa_blokada blokada = Make("trasa_blokada" + track).AddComponent<trasa_blokada>();
			blokada.level_static = track - 1;
			blokada.blokada = Make("blokada" + track);
		}
	}

	static void Track()
	{
		GameObject camera = Camera();
		Make("EasyTouch").AddComponent<EasyTouch>();
		Joystick joystick = Make("kolo").AddComponent<Joystick>();
		// With the stick's default radius of 100, a touch at 750,300 pushes it to 0.5,0, and one
		// farther than 100 px leaves it at zero.
		joystick.center = new Vector2(700, 300);
		for (int i = 0; i < 3; i++)
		{
			GameObject car = Make("auto" + i);
			// All three carry the car tag; KeptCar takes the first one still active and not
			// destroyed, which is auto0 while it stays so.
			car.tag = "car";
			car.transform.position = new Vector3(5 * i, 0, -20);
			car.AddComponent<Rigidbody>();
			car.AddComponent<AudioSource>();
			car.AddComponent<auto_gra>().nr_auta = i;
			PlayerCar_Script script = car.AddComponent<PlayerCar_Script>();
			script.FrontLeftWheel = car.AddComponent<WheelCollider>();
			script.FrontRightWheel = car.AddComponent<WheelCollider>();
			script.RearLeftWheel = car.AddComponent<WheelCollider>();
			script.RearRightWheel = car.AddComponent<WheelCollider>();
			script.GearRatio = new float[] { 4, 3, 2, 1 };
			script.EngineTorque = 400 + 100 * i;
			script.leftJoystick = joystick;
		}
		Targets(trackTargets);
		sterowanie controls = Make("sterowanie").AddComponent<sterowanie>();
		controls.brk = scene["break"].AddComponent<@break>().gameObject;
		controls.acc = scene["acc"].AddComponent<acc>().gameObject;
		controls.left = scene["lewo"].AddComponent<lewo>().gameObject;
		controls.right = scene["prawo"].AddComponent<prawo>().gameObject;
		controls.kolo = joystick.gameObject;
		controls.akcelerometr = Make("akcelerometr").AddComponent<akcelerometr>().gameObject;
		GameObject resume = scene["resume"];
		// Deactivated before its resume script is added, so that script gets no OnEnable now and
		// no Start or Update until the object is shown.
		resume.active = false;
		pause pause = scene["pause"].AddComponent<pause>();
		pause.resume_button = resume;
		resume.AddComponent<resume>().pause_button = pause.gameObject;
		ladowanie_ptkb finish = Make("meta").AddComponent<ladowanie_ptkb>();
		finish.gameObject.AddComponent<Collider>();
		finish.kamera = camera;
		finish.nazwa_animacji_przyciskow = "koniec_wyscigu";
		finish.pozycja_b = new[] { new Vector3(0, 0, -100), new Vector3(0, 0, -200), new Vector3(0, 0, -300), new Vector3(0, 0, -400) };
		GameObject end = Make("koniec");
		end.tag = "koniec";
		end.AddComponent<Collider>().transform.position = new Vector3(0, 0, -50);
		Make("ekran_konca").AddComponent<next>();
		Console.WriteLine("joystick at 700 300, radius 100");
		Make("trasa" + Application.loadedLevel).AddComponent<trasa_gra>().nr_trasy = Application.loadedLevel;
	}
}
