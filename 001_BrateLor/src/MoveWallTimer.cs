/*
 * Runs a wall-and-doll sequence that Begin starts. On the next physics step MoveWall runs once: it
 * reveals the hidden wall and the doll, plays two wall sounds and tweens wallToMove to
 * wallMoveToPoint over wallMoveTime seconds. When that tween ends, iTween calls BeginPartTwo by
 * name. BeginPartTwo swaps the wall light to its on version and starts the doll section, which
 * sets the doll animator's Bug flag every 4 seconds.
 */
using UnityEngine;

public class MoveWallTimer : MonoBehaviour
{
    public BlackImageController bic;
    public bool started;
    public bool wallMoved;
    public AudioSource wallMoveSound1, wallMoveSound2, lightSound1;
    public GameObject wallToMove, hiddenWall, doll, wallLightOff1, wallLightOn1;
    public GameObject wallMoveToPoint;
    public Animator dollAnim;
    public int dollCount;
    public bool dollSectionStarted;
    public float wallMoveTime = 3f, dollMoveTimer = 4f;

    // Start is called before the first frame update
    void Start()
    {
        hiddenWall.SetActive(false);
        doll.SetActive(false);
        wallLightOff1.SetActive(true);
        wallLightOn1.SetActive(false);
    }

    private void FixedUpdate()
    {
        if (started && !wallMoved)
        {
            MoveWall();
            wallMoved = true;
        }
        if (dollSectionStarted)
        {
            if(dollMoveTimer <= 0)
            {
                dollCount += 1;
                dollAnim.SetBool("Bug", true);
                dollMoveTimer = 4f;

                // The section stops after its sixth Bug, about 24 s after the light comes on: the
                // first fires after 4 s, and the sixth brings dollCount to 6.
                if(dollCount > 5)
                {
                    dollSectionStarted = false;
                }
            }
            else
            {
                dollMoveTimer -= Time.fixedDeltaTime;
            }
        }
    }

    public void MoveWall()
    {
        hiddenWall.SetActive(true);
        doll.SetActive(true);

        wallMoveSound1.Play();
        wallMoveSound2.Play();
        iTween.MoveTo(wallToMove, iTween.Hash("position", wallMoveToPoint.transform.position, "time", wallMoveTime, "easetype", iTween.EaseType.easeInOutSine,
            "oncomplete", "BeginPartTwo", "onCompleteTarget", this.gameObject));
    }

    void BeginPartTwo()
    {
        wallLightOff1.SetActive(false);
        wallLightOn1.SetActive(true);
        lightSound1.Play();
        dollSectionStarted = true;
    }

    public void Begin()
    {
        started = true;
    }
}
