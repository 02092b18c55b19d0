/*
 * Runs a scripted death scene when the player enters the trigger. Player control is frozen, and a
 * separate camera takes over at the player camera's exact pose. iTween then carries that camera
 * through a chain of waypoints. Each rotate tween's oncomplete names the next method (Point1,
 * Point2, Point3, Point4, EndStuff), so the steps run strictly in that order. Along the way the
 * monster moves, blood overlays rise, the screen fades out and the player is teleported to a
 * restart point. EndStuff then clears the effects and hands control back.
 */
using UnityEngine;

public class StartDeathAnimation : MonoBehaviour {

    public bool isDemo;
    public GameObject demoPoint;
    public OpenDoorPuzzleButton odpb;
    public AudioSource buzzSound;
    public PicturePuzzleController ppc;
    public GameObject monster;
    public AudioSource monsterRoar;
    public Animator monsterAnim;
    public GameObject monsterPoint1;
     public DoorOpenClose doc;
    public GameObject point0;
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public GameObject point4;
    public GameObject point5;
    public I2FadeInOut fader;
    public CameraFilterPack_AAA_Blood_Plus blood;
    public AudioSource playerHurt;
    public AudioSource monsterAttack;
    
    public GameObject CameraToMove;
    public vp_FPController controller;
    public vp_FPInput input;
    public vp_FPCamera vpCam;
    public GameObject player;
    public Camera playerCam;
    public GameObject section0StartPoint;
    public MyShake ms;

    public float moveForwardTime = 2.5f;

	// Use this for initialization
	void Start ()
    {
        // At load the monster animator's moving value is 1; StartAnimation and Point4 later switch
        // it to 2.
        monsterAnim.SetInteger("moving", 1);
	}

     void OnTriggerEnter(Collider col)
    {
        // Only a collider whose object is named exactly Player starts the scene.
        if (col.name == "Player")
        {
            monster.SetActive(true);

            // Zero acceleration plus disabled input freezes the player for the whole sequence
            // until EndStuff restores both.
            controller.MotorAcceleration = 0f;
            input.enabled = false;


            // Copying the player camera's world pose lets the cutscene camera start exactly where
            // the player was looking, so the switch shows no jump.
            float xPos = playerCam.transform.position.x;
            float yPos = playerCam.transform.position.y;
            float zPos = playerCam.transform.position.z;
            float xRot = playerCam.transform.rotation.eulerAngles.x;
            float yRot = playerCam.transform.rotation.eulerAngles.y;
            float zRot = playerCam.transform.rotation.eulerAngles.z;

        

            CameraToMove.SetActive(true);
            CameraToMove.GetComponent<Camera>().enabled = true;

            CameraToMove.transform.position = new Vector3(xPos, yPos, zPos);
            CameraToMove.transform.rotation = Quaternion.Euler(xRot, yRot, zRot);
            // Depth 2 draws this camera over lower-depth cameras, and the player camera is
            // disabled just below.
            CameraToMove.GetComponent<Camera>().depth = 2;

            // Presets the player view to level pitch and yaw 270 while its camera is off, so that
            // is the view when EndStuff re-enables it.
            playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;
            playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = 270;
            playerCam.enabled = false;

            StartAnimation();
        }
    }

    void StartAnimation()
    {
        // Looked up by name each time; if no active object is called Music 11, GetComponent on the
        // null result throws.
        GameObject.Find("Music 11").GetComponent<AudioSource>().Play();
        monsterRoar.Play();

        // Plays the door's open sound and slam animation through the door's own source and
        // animator.
        doc.enabled = true;
        doc.source.clip = doc.openSound;
        doc.source.Play();
        doc.anim.SetBool("SlamOpen", true);

        monsterAnim.SetInteger("moving", 2);

        // All twelve blood overlay values go to 2.3 for the scene; EndStuff sets them back to 0.
        blood.Blood_1 = 2.3f;
        blood.Blood_2 = 2.3f;
        blood.Blood_3 = 2.3f;
        blood.Blood_4 = 2.3f;
        blood.Blood_5 = 2.3f;
        blood.Blood_6 = 2.3f;
        blood.Blood_7 = 2.3f;
        blood.Blood_8 = 2.3f;
        blood.Blood_9 = 2.3f;
        blood.Blood_10 = 2.3f;
        blood.Blood_11 = 2.3f;
        blood.Blood_12 = 2.3f;

        // The target is the player camera's pose, where the cutscene camera already sits, so this
        // 0.25 s tween acts as a pause before Point1.
        iTween.MoveTo(CameraToMove, iTween.Hash("position", playerCam.transform.position, "time", .25f, "easetype", iTween.EaseType.easeInOutSine));
        // Only the rotate tween carries oncomplete; both tweens share the same time, so they
        // finish together before the next step starts.
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", playerCam.transform.rotation.eulerAngles, "time", .25f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Point1", "onCompleteTarget", gameObject));
    }

    void Point1()
    {
        // The monster's 3 s move overlaps the camera moves of 1, 0.8 and 0.7 s, so it reaches
        // monsterPoint1 0.5 s into Point4's 1.1 s move.
        iTween.MoveTo(monster, iTween.Hash("position", monsterPoint1.transform.position, "time", 3f, "easetype", iTween.EaseType.easeInOutSine));

        iTween.MoveTo(CameraToMove, iTween.Hash("position", point1.transform.position, "time", 1f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", point1.transform.rotation.eulerAngles, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Point2", "onCompleteTarget", gameObject));
    }

    void Point2()
    {
        iTween.MoveTo(CameraToMove, iTween.Hash("position", point2.transform.position, "time", .8f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", point2.transform.rotation.eulerAngles, "time", .8f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Point3", "onCompleteTarget", gameObject));
    }

    void Point3()
    {
        iTween.MoveTo(CameraToMove, iTween.Hash("position", point3.transform.position, "time", .7f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", point3.transform.rotation.eulerAngles, "time", .7f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Point4", "onCompleteTarget", gameObject));

        // The fade-out starts during this 0.7 s move, so the teleport in Point4 happens after the
        // fade has begun.
        fader.fadeOut = true;
    }

    void Point4()
    {
        monsterAnim.SetInteger("moving", 2);
        // Teleports the player to demoPoint in demo builds, otherwise to section0StartPoint.
        if(isDemo == true)
        {
            player.transform.position = demoPoint.transform.position;
        }
        else
        {
            player.transform.position = section0StartPoint.transform.position;
        }
        

        iTween.MoveTo(CameraToMove, iTween.Hash("position", point4.transform.position, "time", 1.1f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(CameraToMove, iTween.Hash("rotation", point4.transform.rotation.eulerAngles, "time", 1.1f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "EndStuff", "onCompleteTarget", gameObject));
    }

    void EndStuff()
    {
        // RenderSettings.fog is scene-wide, so this turns fog off for every camera.
        RenderSettings.fog = false;

        blood.Blood_1 = 0f;
        blood.Blood_2 = 0f;
        blood.Blood_3 = 0f;
        blood.Blood_4 = 0f;
        blood.Blood_5 = 0f;
        blood.Blood_6 = 0f;
        blood.Blood_7 = 0f;
        blood.Blood_8 = 0f;
        blood.Blood_9 = 0f;
        blood.Blood_10 = 0f;
        blood.Blood_11 = 0f;
        blood.Blood_12 = 0f;

        // Restores movement at 0.06 rather than the value it had on entry, and re-enables input.
        controller.MotorAcceleration = 0.06f;
        input.enabled = true;
        CameraToMove.SetActive(false);
        CameraToMove.GetComponent<Camera>().enabled = false;

        

        // Passes the fixed section number 21 to TurnOffSection on the object found by the name
        // Globals.
        GameObject.Find("Globals").GetComponent<Globals>().TurnOffSection(21);

        // The player camera comes back before the fade-in starts, so the fade reveals the player's
        // own view.
        playerCam.enabled = true;
        fader.fadeOut = false;
        fader.fadeIn = true;
    }
}
