using UnityEngine;

public class I2PokerCabinetDoorLeft : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

public class I2PokerCabinetDoor : MonoBehaviour
{
    public AudioSource source;
    public Animator anim;
    // Use this for initialization
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();

    }
    public void OpenDoor()
    {
        source.Play();
        anim.SetBool("DoorOpen", true);
    }
}
