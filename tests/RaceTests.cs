/*
 * Drives the car and button scripts through touches, joystick, tilt and trigger messages, then
 * checks wheel torques, steering, pitch, gear, time scale and level loads. Buttons sit at screen
 * pixels, Frames runs before the first touch, and each Frame touches the given pixels once. The
 * level tests count how often a level builder runs to tell a reload from a miss.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
	[Fact]
	public void AccelerateDrivesTheFrontWheelsOfTheKeptCar()
	{
		MainCamera();
		Add<EasyTouch>("EasyTouch");
		// Car 1 is created before car 0, and only car 0's wheels are checked.
		Car(1);
		PlayerCar_Script car = Car(0);
		Button<acc>(700, 100);
		Button<@break>(100, 100);
		Frames();
		Frame(new Vector2(700, 100));
		// With EngineTorque 600 and first gear ratio 4 from Car, 600 / 4 * 10 / 1.5 expects a
		// torque of 1000 on each front wheel.
		Assert.Equal(600f / 4 * 10 / 1.5f, car.FrontLeftWheel.motorTorque, 3);
		Assert.Equal(600f / 4 * 10 / 1.5f, car.FrontRightWheel.motorTorque, 3);
	}

	[Fact]
	public void BrakeHoldsAllFourWheelsUntilTheCarAcceleratesAgain()
	{
		MainCamera();
		Add<EasyTouch>("EasyTouch");
		PlayerCar_Script car = Car(0);
		car.FrontLeftWheel.motorTorque = car.FrontRightWheel.motorTorque = 500;
		Button<@break>(100, 100);
		Button<acc>(300, 100);
		Frames();
		Frame(new Vector2(100, 100));
		Assert.Equal(0, car.FrontLeftWheel.motorTorque);
		Assert.Equal(0, car.FrontRightWheel.motorTorque);
		WheelCollider[] wheels = { car.FrontLeftWheel, car.FrontRightWheel, car.RearLeftWheel, car.RearRightWheel };
		// Each of the four wheels gets brake torque 100, not just the front pair.
		Assert.All(wheels, wheel => Assert.Equal(100, wheel.brakeTorque));
		Frame(new Vector2(300, 100));
		Assert.All(wheels, wheel => Assert.Equal(0, wheel.brakeTorque));
	}

	[Fact]
	public void CarSetsPitchDragGearAndCentreOfMassEachFrame()
	{
		PlayerCar_Script car = Car(0);
		car.MaxEngineRPM = 2000;
		car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 200;
		car.rigidbody.velocity = new Vector3(0, 0, 50);
		Frame();
		// 200 * 4 / 2000 + 0.35 gives an expected pitch of 0.75, and drag reads 0.2 at speed 50.
		Assert.Equal(200 * 4 / 2000f + 0.35f, car.audio.pitch, 4);
		Assert.Equal(0.2f, car.rigidbody.drag, 4);
		Assert.Equal(new Vector3(0, -1.5f, 0.1f), car.rigidbody.centerOfMass);
		Assert.Equal(0, car.CurrentGear);
		car.MaxEngineRPM = 1000;
		car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 300;
		Frame();
		// Here 300 * 4 / 1000 + 0.35 would be 1.55, yet pitch reads 1, and the gear moves up from
		// 0 to 1.
		Assert.Equal(1, car.audio.pitch);
		Assert.Equal(1, car.CurrentGear);
		car.CurrentGear = 2;
		car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 60;
		Frame();
		Assert.Equal(1, car.CurrentGear);
	}

	[Fact]
	public void OnlyAKoniecTriggerReloadsTheLevel()
	{
		int builds = 0;
		PlayerCar_Script car = null;
		Collider finish = null, end = null;
		Application.AddLevel("trasa", () =>
		{
			builds++;
			car = Car(0);
			finish = Add<Collider>("meta");
			end = Add<Collider>("koniec");
			end.gameObject.tag = "koniec";
		});
		Application.LoadLevel("trasa");
		Frame();
		// The meta collider has no koniec tag, so one frame later the level has still been built
		// only once.
		car.gameObject.SendMessage("OnTriggerEnter", finish);
		Frame();
		Assert.Equal(1, builds);
		car.gameObject.SendMessage("OnTriggerEnter", end);
		Frame();
		Assert.Equal(2, builds);
	}

	[Fact]
	public void JoystickDrivesAndSteersTheCar()
	{
		MainCamera();
		Add<EasyTouch>("EasyTouch");
		Joystick joystick = Add<Joystick>("kolo");
		joystick.center = new Vector2(100, 100);
		PlayerCar_Script car = Car(0);
		car.standart = true;
		car.leftJoystick = joystick;
		Button<@break>(700, 400);
		Frames();
		Frame(new Vector2(700, 400));
		// With the joystick centre at (100, 100), the touch at (130, 180) expects torque 600 / 4 *
		// 0.8 / 1.5 = 80 and steer angle 16 * 0.3 = 4.8, with the brakes released.
		Frame(new Vector2(130, 180));
		Assert.Equal(0, car.RearLeftWheel.brakeTorque);
		Assert.Equal(600f / 4 * 0.8f / 1.5f, car.FrontLeftWheel.motorTorque, 3);
		Assert.Equal(16 * 0.3f, car.FrontRightWheel.steerAngle, 3);
		Frame();
		// A frame with no touch drops the torque back to 0.
		Assert.Equal(0, car.FrontLeftWheel.motorTorque);
	}

	// lewo stands at x 10 and prawo at x 300.
	static PlayerCar_Script Steer(float x, int touches)
	{
		// Engine.Reset clears the previous call's scene, because one test calls Steer several
		// times and the constructor resets only once.
		Engine.Reset();
		MainCamera();
		Add<EasyTouch>("EasyTouch");
		PlayerCar_Script car = Car(0);
		Button<lewo>(10, 10);
		Button<prawo>(300, 10);
		Frames();
		for (int i = 0; i < touches; i++) Frame(new Vector2(x, 10));
		return car;
	}

	[Fact]
	public void SteerButtonsStepTheSteeringUpToItsEnd()
	{
		Assert.Equal(-0.1f, Steer(10, 1).licznik_skretu, 4);
		PlayerCar_Script left = Steer(10, 15);
		// One touch moves the value by 0.1, so fifteen would reach -1.5 unchecked; the range of
		// -1.15 to -1 shows that it stops near its end.
		Assert.InRange(left.licznik_skretu, -1.15f, -1);
		Assert.Equal(16 * left.licznik_skretu, left.FrontLeftWheel.steerAngle, 3);
		Assert.Equal(0.1f, Steer(300, 1).licznik_skretu, 4);
		PlayerCar_Script right = Steer(300, 15);
		Assert.InRange(right.licznik_skretu, 1, 1.15f);
		// Left turns scale the value by 16 into the front left steer angle, right turns by 3 into
		// the front right one.
		Assert.Equal(3 * right.licznik_skretu, right.FrontRightWheel.steerAngle, 3);
	}

	[Fact]
	public void TiltSetsTheSteering()
	{
		PlayerCar_Script car = Car(0);
		Add<akcelerometr>("akcelerometr");
		Input.acceleration = new Vector3(0.2f, 0, 0);
		// Four frames of x tilt 0.2 give a value of 1 and a steer angle of 3.
		Frames(4);
		Assert.Equal(1, car.licznik_skretu, 4);
		Assert.Equal(3, car.FrontLeftWheel.steerAngle, 4);
	}

	[Fact]
	public void PauseStopsTheGameUntilResume()
	{
		MainCamera();
		Add<EasyTouch>("EasyTouch");
		GameObject resumeButton = Button<resume>(300, 10).gameObject;
		resumeButton.active = false;
		pause pauseButton = Button<pause>(10, 10);
		pauseButton.resume_button = resumeButton;
		((resume)resumeButton.GetComponent(typeof(resume))).pause_button = pauseButton.gameObject;
		// A touch at (500, 10) hits no button and leaves time running.
		Frame(new Vector2(500, 10));
		Assert.Equal(1, Time.timeScale);
		Frame(new Vector2(10, 10));
		Assert.Equal(0, Time.timeScale);
		Assert.True(resumeButton.active);
		Assert.False(pauseButton.active);
		Frame(new Vector2(500, 10));
		Assert.Equal(0, Time.timeScale);
		Frame(new Vector2(300, 10));
		Assert.Equal(1, Time.timeScale);
		Assert.False(resumeButton.active);
		Assert.True(pauseButton.active);
	}

	/// <summary>
	/// Levels get indices in AddLevel order, so level 1 is trasa1. A miss at (300, 300) must not
	/// rebuild it before the T button at (10, 10) is touched.
	/// </summary>
	static int TouchOnTrack<T>() where T : Component, new()
	{
		int builds = 0;
		Application.AddLevel("menu", () => { });
		Application.AddLevel("trasa1", () =>
		{
			builds++;
			MainCamera();
			Add<EasyTouch>("EasyTouch");
			Button<T>(10, 10);
		});
		Application.LoadLevel(1);
		Frame();
		Frame(new Vector2(300, 300));
		Assert.Equal(1, builds);
		Assert.Equal(1, Application.loadedLevel);
		Frame(new Vector2(10, 10));
		return builds;
	}

	[Fact]
	public void RestartReloadsTheLevel()
	{
		Assert.Equal(2, TouchOnTrack<restart>());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ExitGoesBackToTheMenu()
	{
		TouchOnTrack<wyjscie_do_menu>();
		Assert.Equal(0, Application.loadedLevel);
	}
}
