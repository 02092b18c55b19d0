using UnityEngine;
using UnityEngine.SceneManagement;

public class I2ChangeLevel : MonoBehaviour
{
	// Use this for initialization
	void Start () {

		SceneManager.LoadScene ("Loading Screen");

	}

}
