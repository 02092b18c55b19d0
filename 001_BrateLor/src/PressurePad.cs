/*
 * One pad of a step-in-order puzzle run by PressurePadController. While the controller has
 * started, a "Player"-tagged entry counts as correct only if the controller's counter equals this
 * pad's value. A correct step disables the pad's collider, plays the correct sound and advances
 * the counter. A wrong step plays the fail sound and calls PuzzleFailed. Update tints the pad by
 * padCorrect while running and resets it to offMat otherwise.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PressurePad : MonoBehaviour {
	public int value;
	public PressurePadController ppc;
	public AudioSource source;
	public AudioClip correctSound;
	public AudioClip failSound;
	public Material offMat;
	public Material correctMat;
	public Material failMat;
	MeshRenderer rend;
	public bool padCorrect;


	// Use this for initialization
	void Start () {

		source = this.gameObject.GetComponent<AudioSource> ();

		if(ppc == null){
            try {
                ppc = GameObject.Find("PressurePadController").GetComponent<PressurePadController> ();
            } catch {
                print("no pressure pad controller found on " + this.gameObject.name);
            }
			
		}
		rend = this.gameObject.GetComponent<MeshRenderer>();
		rend.material = offMat;
		padCorrect = false;

	}

	// Update is called once per frame
	void Update () {
		if (ppc.hasStarted) {
			if (padCorrect){
				rend.material.Lerp(offMat, correctMat, 30f);
			}else{
				rend.material.Lerp(offMat,failMat,30f);			
			}

		} else {
			rend.material = offMat;
		}



	}


	void OnTriggerEnter(Collider col){
		if(ppc.hasStarted && col.tag == "Player"){
			if(ppc.counter == this.value){

				this.GetComponent<BoxCollider> ().enabled = false;

				source.clip = correctSound;
				source.Play();


				ppc.counter++;
				padCorrect = true;
				// The check follows the increment, so the pad with value 21 raises the counter to
				// 22 and completes the puzzle.
				if (ppc.counter == 22) {
					ppc.PuzzleComplete ();
				}
			}else{
				source.clip = failSound;
				source.Play();
				padCorrect = false;
				ppc.PuzzleFailed ();
			}
		}
	}
}
