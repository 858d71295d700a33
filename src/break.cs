/*
 * Forwards touches on this object to Break on the PlayerCar_Script of the object tagged "car",
 * looked up 0.2 seconds after Start; the touch handler is subscribed only while enabled.
 */
using System;
using UnityEngine;

/// <summary>
/// The @ prefix lets the C# keyword break serve as the class name.
/// </summary>
[Serializable]
public class @break : MonoBehaviour
{
    public PlayerCar_Script player_script;

    public virtual void Start()
    {
        Invoke("wybieraj", 0.2f);
    }

    public virtual void wybieraj()
    {
        GameObject go = GameObject.FindGameObjectWithTag("car");
        player_script = (PlayerCar_Script)go.GetComponent(typeof(PlayerCar_Script));
    }

    public virtual void Update()
    {
    }

    //==============Easytouch
    public virtual void OnEnable()
    {
        EasyTouch.On_TouchDown += this.On_TouchDown;
    }

    public virtual void OnDisable()
    {
        UnsubscribeEvent();
    }

    public virtual void OnDestroy()
    {
        UnsubscribeEvent();
    }

    public virtual void UnsubscribeEvent()
    {
        EasyTouch.On_TouchDown -= this.On_TouchDown;
    }

    public virtual void On_TouchDown(Gesture gesture)
    {
        // Returns until the script is found, and for any touch whose finger did not pick this
        // object.
        if (player_script == null || EasyTouch.GetCurrentPickedObject(gesture.fingerIndex) != gameObject)
            return;
        this.player_script.Break();
    }
    //============== End Event Easy Touch
}
