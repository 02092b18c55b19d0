using UnityEngine;

public class MusicManagerController : MonoBehaviour
{
	public float timeToStart;		//timeer so each day plays a song randomly, so no repeats

	public MusicManager mm;			//get reference to music manager

	void Start()
	{
		mm = gameObject.GetComponent<MusicManager>();
		timeToStart = Random.Range(30f,60f);
	}
	
	void FixedUpdate()
	{
		if(timeToStart <= 0)
		{
			mm.PlayAnytimeTrack(Random.Range(0,mm.anytimeTunes.Length),0.4f,0.2f);
			
			timeToStart = Random.Range(80f, 220f);
		}
		else
		{
			timeToStart -= Time.fixedDeltaTime;
		}
	}
}
