/*
 * One of five rotatable pictures in a puzzle. While the puzzle is unsolved, each Fire1 press
 * within 2 units turns the picture a quarter turn about z over 3 seconds and steps position
 * through 0 to 3. The object's name, Rotate Picture A to E, picks which flag on the puzzle
 * controller it writes: true when position equals correctPosition, followed by a call to
 * TestAllCorrect, and false otherwise. FixedUpdate keeps rotating true for defaultTimer seconds
 * after each press, which blocks further presses. Hovering within 3 units sets canPressE, and no
 * prompt text is shown.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2RotatePicture : MonoBehaviour
{
    public int position;
    public int correctPosition;
    public float rotateAmount = 90.0f;
    public float speed = 2.5f;
    public bool rotating;
    public AudioSource source;
    public AudioClip clip;
    public GameObject player;
    public I2RotatePicturePuzzleController rppc;
    /// <summary>
    /// Countdown for the rotation lock; it is loaded from defaultTimer in Start and again each time
    /// the lock ends.
    /// </summary>
    private float timer;
    public float defaultTimer;
    public bool canPressE;

    // Use this for initialization
    void Start()
    {
        // With a defaultTimer of 0, the lock clears on the first fixed step after a press.
        timer = defaultTimer;
        try
        {
            source = gameObject.GetComponent<AudioSource>();
            // A missing AudioSource throws on this line and is reported; the null check in Update
            // then skips playing the sound.
            source.clip = clip;
        }
        catch
        {
            print("no audio source on " + gameObject.name);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)
                    {
                        // Once the controller reports the puzzle solved, the pictures no longer
                        // turn.
                        if (!rppc.PuzzleSolved)
                        {
                            if (!rotating)
                            {
                                rotating = true;
                                // In iTween's RotateBy, 0.25 is a quarter of a full turn, so the
                                // picture turns 90 degrees, eased in and out over 3 s.
                                iTween.RotateBy(gameObject, iTween.Hash("z", 0.25f, "time", 3f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.easeInOutSine));
                                if (source != null && !source.isPlaying)
                                {
                                    source.Play();
                                }
                                // For example, position 3 becomes 4 and wraps to 0; with a
                                // correctPosition of 0, that press makes the picture correct.
                                position++;
                                if (position > 3)
                                {
                                    position = 0;
                                }

                                // Names must match exactly; an object with any other name still
                                // turns but updates no flag.
                                if (transform.name == "Rotate Picture A")
                                {
                                    if (position == correctPosition)
                                    {
                                        rppc.pictureACorrect = true;
                                        // Testing only on a correct result is enough, because a
                                        // wrong result only clears a flag and cannot complete the
                                        // puzzle.
                                        rppc.TestAllCorrect();
                                    }
                                    else
                                    {
                                        rppc.pictureACorrect = false;
                                    }
                                }
                                if (transform.name == "Rotate Picture B")
                                {
                                    if (position == correctPosition)
                                    {
                                        rppc.pictureBCorrect = true;
                                        rppc.TestAllCorrect();
                                    }
                                    else
                                    {
                                        rppc.pictureBCorrect = false;
                                    }
                                }
                                if (transform.name == "Rotate Picture C")
                                {
                                    if (position == correctPosition)
                                    {
                                        rppc.pictureCCorrect = true;
                                        rppc.TestAllCorrect();
                                    }
                                    else
                                    {
                                        rppc.pictureCCorrect = false;
                                    }
                                }
                                if (transform.name == "Rotate Picture D")
                                {
                                    if (position == correctPosition)
                                    {
                                        rppc.pictureDCorrect = true;
                                        rppc.TestAllCorrect();
                                    }
                                    else
                                    {
                                        rppc.pictureDCorrect = false;
                                    }
                                }
                                if (transform.name == "Rotate Picture E")
                                {
                                    if (position == correctPosition)
                                    {
                                        rppc.pictureECorrect = true;
                                        rppc.TestAllCorrect();
                                    }
                                    else
                                    {
                                        rppc.pictureECorrect = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    void FixedUpdate()
    {
        if (rotating)
        {
            if (timer <= 0)
            {
                timer = defaultTimer;
                rotating = false;
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // This allows 3 units, but Update needs under 2, so a press from between 2 and 3 units
            // does nothing.
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 3.0f)
            {
                canPressE = true;
            }
        }
    }
    void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // Any exit while canPressE is set clears it.
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 4.0f)
            {
                canPressE = false;
            }
        }
    }
}
