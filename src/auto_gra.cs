/*
 * Destroys this object on the first frame the saved "auto" preference differs from nr_auta, so it
 * survives only while the two are equal.
 */
using System;
using UnityEngine;

[Serializable]
public class auto_gra : MonoBehaviour
{
    public int nr_auta;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("auto") != nr_auta)
        {
            Destroy(gameObject);
        }
    }
}
