/*
 * Plays a random clip from clips when the player presses Fire1 near a laptop. The press counts
 * only after hovering has shown Laptop on the shared pickup canvas and armed canPressE.
 * OnMouseExit clears the prompt and the flag under a guard.
 */
using UnityEngine;

public class I2LaptopNotWorking : MonoBehaviour 
{
    public AudioSource source;
    public AudioClip[] clips;
    GameObject player;
    public PickupUIContoller pc;
    public bool canPressE;
    public string GUIName = string.Empty;
    

	void Start () 
    {
        player = GameObject.FindGameObjectWithTag("Player");
        if (source == null)
        {
            try
            {
                source = this.gameObject.GetComponent<AudioSource>();
            }
            catch { print("no audio source on laptop"); }
        }
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
                print("cant find global variables");
            }
        }
    }

    void Update()
    {
        if (canPressE == true)
        {
            if (Input.GetButtonDown("Fire1") && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
            {
                // The press range is 3 units while hover arms only under 2, so once armed the
                // press still works after stepping back up to 3 units.
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f)
                {
                    // An empty array or an empty first slot logs a message instead of playing.
                    if (clips.Length > 0 && clips[0] != null)
                    {
                        // Integer Random.Range excludes the upper bound, so with 3 clips the index
                        // is 0, 1 or 2.
                        int rand = Random.Range(0, clips.Length);
                        source.clip = clips[rand];
                        // The clip is swapped on every press, but Play starts only when the source
                        // is idle.
                        if (!source.isPlaying)
                        {
                            source.Play();
                        }
                        
                    }
                    else
                    {
                        print("no clips assigned on laptop");
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
            {
                pc.itemText.text = "Laptop";
                pc.showItem = true;
                canPressE = true;
            }
        }

    }
    void OnMouseExit()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            // The pointer must be off UI; then the prompt is cleared if this object armed the flag
            // or the player is within 2 units.
            if (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }
        }

    }
}
