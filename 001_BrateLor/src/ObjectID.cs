using UnityEngine;

public class ObjectID : MonoBehaviour
{
    public int id;

    // Start is called before the first frame update
    void Start()
    {
        if (id == 0)
        {
            print("ID is 0 on " + gameObject.name);
        }
    }
}
