using UnityEngine;

public class trasa_gra : MonoBehaviour {

    public int nr_trasy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("trasa") != nr_trasy)
            Destroy(gameObject);
	}
}
