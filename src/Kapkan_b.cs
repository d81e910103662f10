/*
 * When an object named Bob enters this trigger, sets go on the Kapkan_L and Kapkan_R components,
 * so each plays its animation once.
 */
using UnityEngine;

public class Kapkan_b : MonoBehaviour
{
    public bool yes;

    public GameObject someObject, someObject2;

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "Bob")
        {
            someObject.GetComponent<Kapkan_L>().go = true;
            someObject2.GetComponent<Kapkan_R>().go = true;

        }
    }
}
