/*
 * Resume button paired with pause. While it is active the game stays frozen, and a tap turns
 * pause_button back on and turns this object off.
 */
using UnityEngine;

public class resume : MonoBehaviour {

    public GameObject pause_button;
    // Use this for initialization
    void Start()
    {

    }
    void Update()
    {

    }
    void OnEnable()
    {

        // Turning this object on is what freezes the game; pause's OnEnable sets the scale back to
        // 1.
        Time.timeScale = 0;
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
        pause_button.active = true;
        active = false;

    }
}
