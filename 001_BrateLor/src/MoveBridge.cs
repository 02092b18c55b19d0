/*
 * Raises bridgeToMove once by moveAmount on y over moveTime seconds, which is 5 units over 30 s by
 * default. It also plays the bridge sound and destroys collider b if one is assigned.
 */
using UnityEngine;

public class MoveBridge : MonoBehaviour
{
    public bool debugMove;
    public bool hasMoved;
    public AudioSource bridgeSound;
    public GameObject bridgeToMove;
    public BoxCollider b;
    public float moveAmount = 5f, moveTime = 30f;

    // Start is called before the first frame update
    void Start()
    {
        // debugMove raises the bridge as soon as the scene starts, with no other caller needed.
        if (debugMove)
        {
            MoveBridgeUp();
        }
    }

    #region MOVE BRIDGE UP
    public void MoveBridgeUp()
    {
        if (!hasMoved)
        {
            iTween.MoveBy(bridgeToMove,
            iTween.Hash("y", moveAmount, "loopType",
            iTween.LoopType.none, "time", moveTime));
            bridgeSound.Play();
            if(b != null)
            {
                Destroy(b);
            }
            hasMoved = true;
        }
    }
    #endregion
}
