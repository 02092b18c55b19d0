using UnityEngine;

public class SaveBathroom : MonoBehaviour {
    public GameObject bathroom;

	// Use this for initialization
	void Start () {
		
	}
	


	void Save(){

	}
}
