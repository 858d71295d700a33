/*
 * Loads the next scene in build order when a touch begins over a collider named "nastepnamisja",
 * and scene 0 when it begins over one named "menu".
 */
using UnityEngine;

public class next : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
      
    }
    void Update()
    {
        foreach (Touch dotyk in Input.touches)
        {
            if (dotyk.phase == TouchPhase.Began)
            {
                // The ray from the main camera picks the first collider under the finger.
                Ray ray = Camera.main.ScreenPointToRay(dotyk.position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.transform.name == "nastepnamisja")
                        Application.LoadLevel(Application.loadedLevel + 1);
                    if(hit.transform.name=="menu")
                        Application.LoadLevel(0);
                }

            }
        }
       
    }
}
