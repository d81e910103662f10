using UnityEngine;

public class Kapkan_L : MonoBehaviour
{
    public bool go;

    // Update is called once per frame
    void Update()
    {
        // One-shot flag. Plays once and clears, so setting it again replays the clip.
        if (go)
        {
            GetComponent<Animation>().Play("kapkan_l");
            go = false;
        }
        
    }
}
