/*
 * Triggers a one-shot rock fall: plays the audio source unless it is already playing, shows rock4,
 * spawns the smoke prefab at both smoke nodes and marks the controller complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlockRockController : MonoBehaviour {

    public bool isComplete;
    public GameObject smoke;
    public GameObject smokeNode1;
    public GameObject smokeNode2;

    public GameObject rock1;
    public GameObject rock2;
    public GameObject rock3;
    public GameObject rock4;

    public AudioSource source;

	void Start () {
	
	}

    public void AcativateRocksFalling() {
        if (!source.isPlaying) {
            source.Play();
        }
        rock4.SetActive(true);
        Instantiate(smoke, smokeNode1.transform.position, Quaternion.identity);
        Instantiate(smoke, smokeNode2.transform.position, Quaternion.identity);
        isComplete = true;
    }
}
