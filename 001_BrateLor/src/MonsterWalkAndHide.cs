/*
 * On Start, plays the walk sound and tweens the monster to monsterWalkToPosition's position and
 * rotation over walkToPositionTime seconds. When the rotation tween ends, iTween calls Remove by
 * name, which clears ed.roomHasPuzzle and deactivates the monster.
 */
using UnityEngine;

public class MonsterWalkAndHide : MonoBehaviour
{
    public EndDoor ed;
    public bool isDone, doorOpen;
    public AudioSource walkSound;
    public GameObject monster, monsterWalkToPosition;
    public Animator monsterAnim;
    public float walkToPositionTime = 10.0f;

    // Start is called before the first frame update
    void Start()
    {
        Move();
    }

    // Update is called once per frame
    void Update()
    {
        // moving is set to 1 every frame for as long as this component runs, not only in Move.
        monsterAnim.SetInteger("moving", 1);
    }

    public void Move()
    {
        walkSound.Play();
        monsterAnim.SetInteger("moving", 1);
        iTween.MoveTo(monster, iTween.Hash("position", monsterWalkToPosition.transform.position, "time", walkToPositionTime, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(monster, iTween.Hash("rotation", monsterWalkToPosition.transform.rotation.eulerAngles, "time", walkToPositionTime, "easetype", iTween.EaseType.easeInOutSine,
            "oncomplete", "Remove", "onCompleteTarget", this.gameObject));
    }

    public void Remove()
    {
        ed.roomHasPuzzle = false;
        monster.SetActive(false);
    }
}
