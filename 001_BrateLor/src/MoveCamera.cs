/*
 * Swings cam back and forth between point2 and point1 forever. Start tweens it to point2, and each
 * leg's oncomplete calls the method for the other point by name, so LookAtPointOne and
 * LookAtPointTwo keep calling each other. Every leg moves and rotates over time seconds with
 * easeInOutExpo.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour
{
    public GameObject cam, point1, point2;
    public float time = 2f;

    // Start is called before the first frame update
    void Start()
    {
        iTween.MoveTo(cam, iTween.Hash("position", point2.transform.position, "time", time, "easetype", iTween.EaseType.easeInOutExpo));
        // Only the rotation tween carries the oncomplete, so the next leg begins when the rotation
        // ends. Because both tweens use the same time, they finish together.
        iTween.RotateTo(cam, iTween.Hash("rotation", point2.transform.rotation.eulerAngles, "time", time, "easetype", iTween.EaseType.easeInOutExpo,
            "oncomplete", "LookAtPointOne", "onCompleteTarget", this.gameObject));
    }

    public void LookAtPointOne()
    {
        iTween.MoveTo(cam, iTween.Hash("position", point1.transform.position, "time", time, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.RotateTo(cam, iTween.Hash("rotation", point1.transform.rotation.eulerAngles, "time", time, "easetype", iTween.EaseType.easeInOutExpo,
            "oncomplete", "LookAtPointTwo", "onCompleteTarget", this.gameObject));
    }

    public void LookAtPointTwo()
    {
        iTween.MoveTo(cam, iTween.Hash("position", point2.transform.position, "time", time, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.RotateTo(cam, iTween.Hash("rotation", point2.transform.rotation.eulerAngles, "time", time, "easetype", iTween.EaseType.easeInOutExpo,
            "oncomplete", "LookAtPointOne", "onCompleteTarget", this.gameObject));
    }
}
