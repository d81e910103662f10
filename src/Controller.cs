/*
 * Reads WASD and Left Shift each frame to move the player object and set the Animator's idle, walk
 * and run bools. A held key sets idle to false and moves along the player's forward or right axis,
 * scaled by Time.deltaTime. Releasing any of them sets idle to true, which the check at the top of
 * the next frame turns into the idle animation. The key checks are independent, so several held
 * keys add their movements within one frame.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public GameObject player;

    Animator Anim;


    public bool idle;

    public int speedMove = 1;

    // Start is called before the first frame update
    void Start()
    {
        // The Animator is fetched from the object carrying this script, not from player, so it
        // must be attached here.
        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (idle)
        {
            Anim.SetBool("idle", true);
            Anim.SetBool("walk", false);
            Anim.SetBool("run", false);

        }

        if (Input.GetKey(KeyCode.W))
        {
            idle = false;
            Anim.SetBool("walk", true);
            Anim.SetBool("idle", false);
            player.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            player.transform.position += player.transform.forward * speedMove * Time.deltaTime;

        }
        if (Input.GetKeyUp(KeyCode.W))
        {
            idle = true;

        }


        if (Input.GetKey(KeyCode.LeftShift))
        {
            idle = false;
            Anim.SetBool("walk", false);
            Anim.SetBool("idle", false);
            Anim.SetBool("run", true);
            player.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            // Running ignores speedMove and uses a fixed 4 units per second, so at the default
            // speedMove of 1, Shift moves four times as fast as W.
            player.transform.position += player.transform.forward * 4 * Time.deltaTime;
        }
        if (Input.GetKeyUp(KeyCode.LeftShift))
        {
            idle = true;

        }
        if (Input.GetKey(KeyCode.S))
        {
            idle = false;
            Anim.SetBool("walk", true);
            Anim.SetBool("idle", false);
            // A negative z scale mirrors the model along its depth axis while moving backward;
            // pressing W or Shift sets it back to 0.7.
            player.transform.localScale = new Vector3(0.7f, 0.7f, -0.7f);
            player.transform.position -= player.transform.forward * speedMove * Time.deltaTime;

        }
        if (Input.GetKeyUp(KeyCode.S))
        {
            idle = true;

        }
        if (Input.GetKey(KeyCode.A))
        {

            idle = false;
            Anim.SetBool("walk", true);
            Anim.SetBool("idle", false);
            player.transform.position -= player.transform.right * speedMove * Time.deltaTime;
        }
        if (Input.GetKeyUp(KeyCode.A))
        {
            idle = true;

        }
        if (Input.GetKey(KeyCode.D))
        {

            idle = false;
            Anim.SetBool("walk", true);
            Anim.SetBool("idle", false);
            player.transform.position += player.transform.right * speedMove * Time.deltaTime;
        }
        if (Input.GetKeyUp(KeyCode.D))
        {
            idle = true;

        }
    }
}
