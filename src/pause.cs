/*
 * Pause button. A tap shows resume_button, whose OnEnable sets Time.timeScale to 0, and turns this
 * object off; turning this object on again sets the scale back to 1.
 */
using UnityEngine;

public class pause : MonoBehaviour {


    public GameObject resume_button;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
           
    }
    void Update()
    {
       
    }
    void OnEnable()
    {
        // This object is turned on again by resume, which means unpausing, so the scale is reset
        // here.
        Time.timeScale = 1;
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
        resume_button.active=true;

        active=false;
      
     }
    }
