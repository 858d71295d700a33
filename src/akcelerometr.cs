/*
 * Each frame writes five times the accelerometer's x reading into licznik_skretu on the
 * PlayerCar_Script of the object tagged "car", then calls Prawo. The script is looked up 0.2
 * seconds after Start, and frames before that do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class akcelerometr : MonoBehaviour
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
        if (player_script == null)
            return;
        Debug.Log(player_script.licznik_skretu);
        // Example: a reading of 0.2 gives 1.0 and -0.3 gives -1.5; the value is not clamped here.
        player_script.licznik_skretu = Input.acceleration.x * 5;
        player_script.Prawo();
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
    }
    //============== End Event Easy Touch
}
