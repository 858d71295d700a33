using UnityEngine;

public class trasa_blokada : MonoBehaviour {

    public GameObject blokada;
    public int level_static;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        int trasa=PlayerPrefs.GetInt("trasa");
     
       if (level_static < trasa)
        {
            blokada.active = false;
        }
        else
        {
            blokada.active = true;
        }
	}
}
