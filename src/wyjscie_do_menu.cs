/*
 * Exit-to-menu button: a tap picked on this object loads scene 0.
 */
using UnityEngine;

public class wyjscie_do_menu : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {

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

        // The On_TouchDown event is shared by every handler, so touches picked on other objects
        // are skipped here.
        if (EasyTouch.GetCurrentPickedObject(gesture.fingerIndex) != gameObject)
            return;
        Application.LoadLevel(0);
    }
}
