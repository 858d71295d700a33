/*
 * Places this object at the pozycja_b entry chosen by the saved "trasa" index, and when a collider
 * enters its trigger, saves the next scene index as "trasa" and plays a named camera animation.
 */
using System;
using UnityEngine;

[Serializable]
public class ladowanie_ptkb : MonoBehaviour
{
    public string nazwa_animacji_przyciskow;

    public GameObject kamera;

    public Vector3[] pozycja_b;

    public virtual void Start()
    {
        transform.position = pozycja_b[PlayerPrefs.GetInt("trasa")];
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Example: entering from scene 2 stores 3.
        PlayerPrefs.SetInt("trasa", Application.loadedLevel + 1);
        kamera.animation.Play(nazwa_animacji_przyciskow);
    }
}
