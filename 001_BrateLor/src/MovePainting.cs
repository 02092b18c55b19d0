/*
 * Lets the player click a painting to slide it once along x by moveAmount over moveTime seconds,
 * playing the attached sound if there is one. Hovering within 3 units sets canPressE for other
 * code to read.
 */
using UnityEngine;

public class MovePainting : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The player is found by tag at Start; hover and exit read its position.
        player = GameObject.FindGameObjectWithTag("Player");
        source = this.gameObject.GetComponent<AudioSource>();
    }

    public float moveAmount = -1f, moveTime = 2.0f;
    public GameObject player;
    public AudioSource source;
    public bool canPressE;
    public bool notMoved;

    private void OnMouseDown()
    {
        // notMoved turns true on the first click, so later clicks do nothing.
        if (!notMoved)
        {
            notMoved = true;
            if (source != null)
            {
                source.Play();
            }
            iTween.MoveBy(this.gameObject,
            iTween.Hash("x", moveAmount, "loopType",
            iTween.LoopType.none, "time", moveTime));
        }
    }

    private void OnMouseOver()
    {
        // Hover and exit are ignored while the pointer is over a UI element.
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f)
            {
                canPressE = true;
            }
        }
    }

    private void OnMouseExit()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f)
            {
                canPressE = false;
            }
        }
    }
}
