/*
 * Each touch on this object lowers licznik_skretu on the PlayerCar_Script of the object tagged
 * "car" by 0.1 and calls Lewo, stopping once the value reaches -1. The script is looked up 0.2
 * seconds after Start, and the handler is subscribed only while enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class lewo : MonoBehaviour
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
        if (player_script == null || EasyTouch.GetCurrentPickedObject(gesture.fingerIndex) != gameObject)
            return;
        // Example: from -0.95 one touch gives -1.05 and later touches change nothing, so the value
        // can pass -1 by less than 0.1.
        if (!(player_script.licznik_skretu <= -1))
        {
            player_script.licznik_skretu = player_script.licznik_skretu - 0.1f;
            player_script.Lewo();
        }
    }
    //============== End Event Easy Touch
}
