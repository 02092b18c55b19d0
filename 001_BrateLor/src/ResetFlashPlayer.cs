/*
 * Flashes the player's view at random intervals by changing a camera's draw depth while static
 * sound plays. Start finds the sound, moves this object to point with the controller c disabled,
 * sends the camera behind (depth -5) and then deactivates this object, so FixedUpdate only runs
 * after something reactivates it. FixedUpdate counts waitTime down; at zero a burst starts and
 * count steps from 1 to 7, one step every 1.2 seconds. Activate and Deactivate only toggle c.
 */
using UnityEngine;

public class ResetFlashPlayer : MonoBehaviour
{

    #region Declarations
    public AudioSource s;
    public GameObject point;
    public vp_FPController c;
    public float waitTime = 7 ;
    public int count;
    public float time = 0.1f;
    public bool began;
    public Camera cam;
    #endregion

    // Start is called before the first frame update
    void Start()
    {
        s = GameObject.Find("Player Static Sound").GetComponent<AudioSource>();
        ResetFlashPlayerStartPoint();
        cam.depth = -5;
        // Integer arguments give a whole-number wait from 4 to 11 seconds.
        waitTime = Random.Range(4, 12);

        gameObject.SetActive(false);
    }

    public void ResetFlashPlayerStartPoint()
    {
        //setting the playerController to be false so it does not move the object possibly through statues
        c.enabled = false;
        gameObject.transform.position = point.transform.position;
    }


    //Updates every 0.02 seconds.
    public void FixedUpdate()
    {
        //changes the screen each time flipping between to darker images 
        if(waitTime <=0)
        {
            began = true;
            waitTime = Random.Range(4, 12);


        } else
        {
            if (!began) s.Stop();
            waitTime -= Time.fixedDeltaTime;
        }

        if(began == true)
        {
            if (time <= 0)
            {
                count++;

                // Even counts give depth 5, drawing this camera over lower-depth cameras; odd
                // counts put it back at -5.
                if(count == 2 || count == 4 || count == 6)
                {
                    cam.depth = 5;
                    time = 1.2f;
                } else
                {
                    cam.depth = -5;
                    time = 1.2f;
                }
                
                
                // After the seventh step the camera is already at -5, so resetting count ends the
                // burst on the normal view.
                if(count > 6)
                {
                    began = false;
                    count = 0;
                    time = 1.2f;
                    
                }
            }
            else
            {
                
                if (!s.isPlaying) s.Play();
                time -= Time.fixedDeltaTime;
            }
          
            
        }
    }
 


    public void Deactivate()
    {
        c.enabled = false;
    }


    public void Activate()
    {
        c.enabled = true;
    }
}
