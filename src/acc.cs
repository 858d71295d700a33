/*
 * Forwards touches on this object to Acc on the PlayerCar_Script of the object tagged "car". The
 * script is looked up 0.2 seconds after Start, and the touch handler is subscribed only while the
 * component is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class acc : MonoBehaviour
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
        // The event fires for every touch, so it returns unless the script has been found and this
        // finger picked this very object.
        if (player_script == null || EasyTouch.GetCurrentPickedObject(gesture.fingerIndex) != gameObject)
            return;
        this.player_script.Acc();
    }
    //============== End Event Easy Touch
}
