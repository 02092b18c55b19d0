using UnityEngine;

public class FadeOutLight : MonoBehaviour
{

    public float timer = 2f ;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(timer <= 0)
        {
            gameObject.GetComponent<Light>().intensity -= 0.5f * Time.fixedDeltaTime;
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }
    }
}
