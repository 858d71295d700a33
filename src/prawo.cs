/*
 * Steers the car right on taps. Each tap on this object adds 0.1 to the car script's
 * licznik_skretu and calls Prawo(), and taps stop having any effect once the value reaches 1.
 */
using UnityEngine;

public class prawo : MonoBehaviour {

    public PlayerCar_Script player_script;

	// Use this for initialization
	void Start () {
        // The car tagged "car" is looked up 0.2 s after start; until then player_script is null,
        // and both Update and taps return early.
        Invoke("wybieraj", 0.2f);
	}
    public void wybieraj()
    {

        GameObject player = GameObject.FindGameObjectWithTag("car");
        player_script = (PlayerCar_Script)player.GetComponent(typeof(PlayerCar_Script));
    }
	// Update is called once per frame
	void Update () {
        if (player_script == null)
            return;
        Debug.Log(player_script.licznik_skretu);
        if (EasyTouch.GetTouchCount() == 0)
        {
        }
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
        if (player_script == null || EasyTouch.GetCurrentPickedObject(gesture.fingerIndex) != gameObject)
            return;
        // Starting from 0, the cap is reached after about ten taps, because each tap adds 0.1.
        if (player_script.licznik_skretu >= 1)
        {
            return;
        }
        player_script.licznik_skretu = player_script.licznik_skretu + 0.1f;
        player_script.Prawo();

    }
}
