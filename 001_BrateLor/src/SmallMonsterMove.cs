/*
 * Moves a creature after a delay. MoveMonster arms the countdown and FixedUpdate runs it down.
 * Move then sets the Animator's moving value to 2 and starts a linear iTween to the target over
 * moveTime seconds, whose completion calls Delete.
 */
using UnityEngine;

public class SmallMonsterMove : MonoBehaviour {

	public float startTimer;
	public bool started;
	
	public Animator anim;
	public GameObject movetoPoint;

	public float moveTime = 10f;

	// Use this for initialization
	void Start () {
	
		if(anim == null)
		{
			try{
				anim = gameObject.GetComponent<Animator>();
			}catch{
				print ("cant find aninator on " + gameObject.name);
			}
		}

	}

	public void Move()
	{
		anim.SetInteger("moving",2);

		iTween.MoveTo(gameObject, iTween.Hash("position", movetoPoint.transform.position, "time", moveTime, "easetype", iTween.EaseType.linear, "oncomplete", "Delete"));
	}

	void FixedUpdate()
	{
		if(started == true)
		{
			if(startTimer <= 0)
			{
				Move ();
				// Clearing started makes Move run only once for each call to MoveMonster.
				started = false;
			}else{
				startTimer -=Time.fixedDeltaTime;
			}
		}
	}

	public void MoveMonster()
	{
		started = true;
	}

	public void Delete()
	{
		Destroy (gameObject);
	}
}
