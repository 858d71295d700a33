/*
 * Shows the on-screen controls that match the saved control mode. The "sterowanie" preference is
 * read again every frame, so a change takes effect on the next frame.
 */
using UnityEngine;

public class sterowanie : MonoBehaviour {

    public GameObject acc;
    public GameObject brk;
    public GameObject left;
    public GameObject right;
    public GameObject kolo;
    public GameObject akcelerometr;


    public int sterownie;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        sterownie = PlayerPrefs.GetInt("sterowanie");

        // Accelerate and brake stay on in every mode; mode 0 adds the left and right buttons, 1
        // the accelerometer object and 2 the wheel object kolo. Any other value leaves every
        // object as it was.
        switch (sterownie)
        {
            case 0:
                acc.active = true;
                brk.active = true;
                left.active = true;
                right.active = true;
                kolo.active = false;
                akcelerometr.active = false;
                break;

            case 1:
                acc.active = true;
                brk.active = true;
                left.active = false;
                right.active = false;
                kolo.active = false;
                akcelerometr.active = true;
                break;
            case 2:
                acc.active = true;
                brk.active = true;
                left.active = false;
                right.active = false;
                kolo.active = true;
                akcelerometr.active = false;
                break;
        }
	}
}
