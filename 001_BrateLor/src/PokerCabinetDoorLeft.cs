using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PokerCabinetDoorLeft : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
