/*
 * Option button that saves nr_sterowania as the control mode when tapped.
 */
using UnityEngine;

public class sterowanie_menu : MonoBehaviour {

    /// <summary>
    /// sterowanie.cs handles the values 0, 1 and 2; the default of 1 selects the accelerometer
    /// layout.
    /// </summary>
    public int nr_sterowania = 1;

    
     void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
        void OnEnable()
    {
        
        EasyTouch.On_TouchDown += On_TouchDown;
   
    }
    void OnDisable()
    {
        UnsubscribeEvent();
    }
    void OnDestroy()
    {
        UnsubscribeEvent();
    }
    void UnsubscribeEvent()
    {
        EasyTouch.On_TouchDown -= On_TouchDown;
    
    }
    void On_TouchDown(Gesture gesture)
    {
        if (EasyTouch.GetCurrentPickedObject(gesture.fingerIndex) != gameObject)
            return;
        PlayerPrefs.SetInt("sterowanie", nr_sterowania);    
    }
}
