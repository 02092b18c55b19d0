/*
 * Loads the "Loading Screen" scene as soon as this object starts.
 */
using UnityEngine;

using UnityEngine.UI;

public class ChangeLevel : MonoBehaviour{

	void Start () 
	{
        UnityEngine.SceneManagement.SceneManager.LoadScene("Loading Screen");
    }
        

}
