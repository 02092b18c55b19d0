/*
 * Preloads the Credits scene without activating it; ChangeScene switches over once loading reports
 * ready.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadCredits : MonoBehaviour 
{
	AsyncOperation ao;
	
	public bool doneOnce;
	public bool isReady;
		
		
	void Start () 
	{
		
	}
	public void Begin()
	{	
		if(!doneOnce)
		{
			ao = SceneManager.LoadSceneAsync("Credits");
			ao.allowSceneActivation = false;
			doneOnce = true;
		}
		StartCoroutine(LoadCreditsInBG());
	}
	IEnumerator LoadCreditsInBG()
	{
		while (!ao.isDone) 
		{
			// With activation held back, Unity halts progress at 0.9 and isDone stays false until
			// ChangeScene allows activation.
			if(ao.progress == 0.9f)
			{
				isReady = true;
			}						
			yield return null;
		}
	}
	public void ChangeScene()
	{
		if(isReady == true)
		{
			ao.allowSceneActivation = true;
		}
		else
		{
			print ("LOAD CREDITS NOT FINISHED");
		}
	}
}
