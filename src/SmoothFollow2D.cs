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
        // Each axis is damped and written back on its own, so z never changes; velocity holds
        // SmoothDamp's state between frames.
        float posX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref this.velocity.x, smoothTime);
        Vector3 temp = thisTransform.position;
        temp.x = posX;
        thisTransform.position = temp;

        float posY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref this.velocity.y, smoothTime);
        Vector3 tempY = thisTransform.position;
        tempY.y = posY;
        thisTransform.position = tempY;
    }
}
