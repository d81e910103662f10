/*
 * Swings the object like a pendulum: each frame it rotates by the change in a sine angle of up to
 * amp degrees either way, paced by speed and shifted by offset.
 */
using UnityEngine;
public class Mayatnik : MonoBehaviour
{
    
    public float offset;

    float previousAngle;

    public float speed = 5, amp = 30;

    void Start()
    {

    }

    
    void Update()
    {
        float angle = Mathf.Sin(offset + Time.time * speed) * amp;

        float delta = angle - previousAngle;
        previousAngle = angle;
        transform.Rotate(Vector3.back, delta, Space.Self);

    }


}
