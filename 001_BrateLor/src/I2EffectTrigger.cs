/*
 * When any collider enters this trigger, plays a camera effect and destroys this trigger. It can
 * also destroy a linked object and play the two monster sounds. It may also start a music track
 * chosen by musicOption through the MusicManager. The trigger has no tag check, so any object
 * entering fires it.
 */
using UnityEngine;

public class I2EffectTrigger : MonoBehaviour {

		public Camera cam;

		public bool playMonster1 = true;
		public bool playMonster2 = true;
		public bool playMusic = true;
		public int musicOption;
		
		public bool shouldAlsoDestroy;
		public GameObject shouldAlsoDestroyObject;
		
		public MusicManager mm;
		
	void Start ()
	{
		// Replaces any inspector camera with Camera.main.
		cam = Camera.main;
		if(mm == null)
		{
			try
			{
				mm = GameObject.Find("MusicManager").GetComponent<MusicManager>();
			}catch{}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		cam.GetComponent<I2CameraEffects>().DoEffect(6, 0.4f);
		
		// Unity defers Destroy until the end of the frame, so the lines below still run.
		Destroy(this.gameObject);
		// The null check lets shouldAlsoDestroy be set with no object assigned.
		if(shouldAlsoDestroy == true && shouldAlsoDestroyObject != null)
		{
			Destroy(shouldAlsoDestroyObject);
		}
		if(playMonster1)
		{
			GameObject.Find("Monster 1").GetComponent<AudioSource>().Play();
		}
		if(playMonster2)
		{
			GameObject.Find("Monster 2").GetComponent<AudioSource>().Play();
		}
		if(playMusic)
		{
			// Options 0–6 play the anytime track with the same number, and options 7–10 play story
			// tracks 0–3. Any other value plays nothing. Every call passes the same two values,
			// 0.5 and 0.2.
			switch(musicOption)
			{
				case(0):
					mm.PlayAnytimeTrack(0, 0.5f, 0.2f);
					break;
				case(1):
					mm.PlayAnytimeTrack(1, 0.5f, 0.2f);
					break;
				case(2):
					mm.PlayAnytimeTrack(2, 0.5f, 0.2f);
					break;
				case(3):
					mm.PlayAnytimeTrack(3, 0.5f, 0.2f);
					break;
				case(4):
					mm.PlayAnytimeTrack(4, 0.5f, 0.2f);
					break;
				case(5):
					mm.PlayAnytimeTrack(5, 0.5f, 0.2f);
					break;
				case(6):
					mm.PlayAnytimeTrack(6, 0.5f, 0.2f);
					break;
				case(7):
					mm.PlayStoryTrack(0, 0.5f, 0.2f);
					break;
				case(8):
					mm.PlayStoryTrack(1, 0.5f, 0.2f);
					break;
				case(9):
					mm.PlayStoryTrack(2, 0.5f, 0.2f);
					break;
				case(10):
					mm.PlayStoryTrack(3, 0.5f, 0.2f);
					break;
			}
		}
	}
}
