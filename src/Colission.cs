/*
 * Reacts to trigger volumes this object enters, matched by the other object's exact name. Some
 * names end the object: they detach a camera, spawn the poof effect and, for two of them, set gg.
 * Other names switch which of the three cameras is active.
 */
using UnityEngine;


public class Colission : MonoBehaviour
{

    public bool gg;
    public GameObject poof;
    public GameObject camera, camera2,camera3;
    public GameObject plank;

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "Box012")
        {
            // Detaching the camera first keeps it alive if it is parented under this object, since
            // destroying a GameObject also destroys its children.
            camera.transform.parent = null;
            gg = true;
            Destroy(gameObject);
            // Destroy only takes effect at the end of the frame, so transform.position is still
            // readable here; the poof spawns 1.5 up and 0.5 along x.
            Instantiate(poof, transform.position + new Vector3(0.5f, 1.5f, 0f), Quaternion.identity);
        }

        if (collision.gameObject.name == "Traps")
        {
            camera2.transform.parent = null;
            gg = true;
            Destroy(gameObject);
            Instantiate(poof, transform.position + new Vector3(0.0f, 1.5f, 0f), Quaternion.identity);
        }

        if (collision.gameObject.name == "Camera_Top")
        {
            camera.SetActive(false);
            camera2.SetActive(true);

            
        }

        if (collision.gameObject.name == "Camera_B")
        {
            camera.SetActive(true);
            camera2.SetActive(false);
            Destroy(plank);
        }


        // Unlike the two branches above, this one leaves gg unchanged.
        if (collision.gameObject.name == "kapkan")
        {

            camera.transform.parent = null;
            Destroy(gameObject);
            Instantiate(poof, transform.position + new Vector3(0.0f, 1.5f, 0f), Quaternion.identity);
        }

        if (collision.gameObject.name == "Rope")
        {
            camera3.SetActive(true);
            camera.SetActive(false);
            camera2.SetActive(false);
        }

        if (collision.gameObject.name == "Arrow3")
        {
            Instantiate(poof, transform.position + new Vector3(0.0f, 1.5f, 0f), Quaternion.identity);
            camera3.transform.parent = null;
            Destroy(gameObject);
            Destroy(collision.gameObject);
        }
    }
}
