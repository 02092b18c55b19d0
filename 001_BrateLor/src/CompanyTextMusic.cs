/*
 * Keeps this music across scene loads. Once the Main scene is active, it lowers the volume by
 * 0.004 per fixed step and destroys itself at zero; from full volume that takes 250 steps.
 */
using UnityEngine;

public class CompanyTextMusic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void FixedUpdate()
    {
        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Main")
        {
            gameObject.GetComponent<AudioSource>().volume -= 0.004f;

            if(gameObject.GetComponent<AudioSource>().volume <= 0)
            {
                Destroy(gameObject);
            }
        }
    }
}
