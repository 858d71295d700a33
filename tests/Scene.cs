using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the smallest scene its job needs on the stand-in engine, as Unity would.
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
	}

	protected static void Frame(params Vector2[] touches)
	{
		Input.touches = Array.ConvertAll(touches, pixel => new Touch { position = pixel, phase = TouchPhase.Began });
		Engine.RunFrame(0.1f);
		Input.touches = new Touch[0];
	}

	// Three frames pass the scripts' 0.2 s lookup of the car.
	protected static void Frames(int count = 3)
	{
		for (int i = 0; i < count; i++) Frame();
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static PlayerCar_Script Car(int number)
	{
		GameObject car = new GameObject("auto" + number) { tag = "car" };
		// Behind the camera, so that no touch picks its wheels.
		car.transform.position = new Vector3(0, 0, -20);
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		car.AddComponent<auto_gra>().nr_auta = number;
		PlayerCar_Script script = car.AddComponent<PlayerCar_Script>();
		script.FrontLeftWheel = car.AddComponent<WheelCollider>();
		script.FrontRightWheel = car.AddComponent<WheelCollider>();
		script.RearLeftWheel = car.AddComponent<WheelCollider>();
		script.RearRightWheel = car.AddComponent<WheelCollider>();
		script.GearRatio = new float[] { 4, 2, 1 };
		script.EngineTorque = 600;
		return script;
	}

	protected static Camera MainCamera()
	{
		Camera camera = Add<Camera>("kamera");
		camera.gameObject.tag = "MainCamera";
		camera.gameObject.AddComponent<Animation>();
		return camera;
	}

	// A touch target with a collider where a touch on its pixel hits it.
	protected static Vector2 Target(string name, float x, float y)
	{
		Add<Collider>(name).transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x, y, 10));
		return new Vector2(x, y);
	}

	// A script on a touch target, which EasyTouch picks for a touch on its pixel.
	protected static T Button<T>(float x, float y) where T : Component, new()
	{
		T script = Add<T>(typeof(T).Name);
		script.gameObject.AddComponent<Collider>().transform.position = Camera.main.ScreenToWorldPoint(new Vector3(x, y, 10));
		return script;
	}
}
