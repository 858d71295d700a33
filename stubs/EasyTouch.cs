// Small working replacement of the EasyTouch input asset: raises touch events from Input.touches
// and picks the object under a finger.
using System;
using UnityEngine;

public class Gesture
{
	public int fingerIndex;
}

public class EasyTouch : MonoBehaviour
{
	public static event Action<Gesture> On_TouchStart;
	public static event Action<Gesture> On_TouchDown;

	public static int GetTouchCount()
	{
		return Input.touches.Length;
	}

	public static GameObject GetCurrentPickedObject(int fingerIndex)
	{
		RaycastHit hit;
		if (Camera.main == null || !Physics.Raycast(Camera.main.ScreenPointToRay(Input.touches[fingerIndex].position), out hit)) return null;
		return hit.transform.gameObject;
	}

	void Update()
	{
		for (int i = 0; i < Input.touches.Length; i++)
		{
			Gesture gesture = new Gesture { fingerIndex = i };
			TouchPhase phase = Input.touches[i].phase;
			if (phase == TouchPhase.Began && On_TouchStart != null) On_TouchStart(gesture);
			if (phase <= TouchPhase.Stationary && On_TouchDown != null) On_TouchDown(gesture);
		}
	}
}
