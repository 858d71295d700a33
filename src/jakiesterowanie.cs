/*
 * Every frame shows three values on TextMesh components: the negated accelerometer x reading times
 * five on this object, the saved "sterowanie" preference on napis, and an angle on napis1.
 */
using System;
using UnityEngine;

[Serializable]
public class jakiesterowanie : MonoBehaviour
{
    public GameObject napis;

    public GameObject napis1;

    public GameObject kierownica;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        (GetComponent(typeof(TextMesh)) as TextMesh).text = (-Input.acceleration.x * 5).ToString();
        (napis.GetComponent(typeof(TextMesh)) as TextMesh).text = PlayerPrefs.GetInt("sterowanie").ToString();
        (napis1.GetComponent(typeof(TextMesh)) as TextMesh).text = Vector3.Angle(Vector3.zero, new Vector3(0, 20, 0)).ToString();
    }
}
