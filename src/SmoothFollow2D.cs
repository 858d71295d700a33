/*
 * Each frame eases this object's x and y position toward the target's with Mathf.SmoothDamp,
 * caching its own Transform in Start and keeping one velocity per axis between frames.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;

    public float smoothTime = 0.3f;

    private Transform thisTransform;

    private Vector2 velocity;

    public virtual void Start()
    {
        thisTransform = transform;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        Vector3 position = thisTransform.position;
        // Only x and y change; z is kept from the current position.
        position.x = Mathf.SmoothDamp(position.x, target.position.x, ref velocity.x, smoothTime);
        thisTransform.position = position;

        position = thisTransform.position;
        position.y = Mathf.SmoothDamp(position.y, target.position.y, ref velocity.y, smoothTime);
        thisTransform.position = position;
    }
}
