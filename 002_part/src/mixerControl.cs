/*
 * Applies UI volume changes to an audio mixer parameter chosen by name and switches mixer
 * snapshots. SetSelectedTrack raises newTrack, and SetVolume ignores calls until the next Update
 * clears that flag.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;


[Serializable]
public class mixerControl : MonoBehaviour
{
    public mixerControl()
    {
        selectedTrack = "Master";
        snapshotTransitionSpeed = 0.2f;
	}

	public void Update()
	{
		if (newTrack)
		{
			newTrack = false;
		}
	}

	public void SetSelectedTrack(string value)
	{
		selectedTrack = value;
		newTrack = true;
	}

	public void SetVolume(float value)
	{
		// The selected track name is used as the exposed parameter name; "None" turns writing off.
		if (!(selectedTrack == "None") && !newTrack)
		{
			mixer.SetFloat(selectedTrack, value);
		}
	}

	public void SwitchToSnapshot(int id)
	{
		Debug.Log("Transition to Snapshot ID#" + id + " (Speed: " + snapshotTransitionSpeed + ")");
		snapshots[id].TransitionTo(snapshotTransitionSpeed);
	}

	public void ResetValue(string track)
	{
		mixer.ClearFloat(track);
	}
    
    public bool newTrack;
    public AudioMixer mixer;
    public string selectedTrack;
    public AudioMixerSnapshot[] snapshots;
    private float snapshotTransitionSpeed;
}
