/*
 * Copies the mixer parameter named after this GameObject into its Slider each frame, except while
 * that track is selected; an unknown name leaves the slider unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

[Serializable]
public class musicLayerUpdateValue : MonoBehaviour
{
	public mixerControl mixerController;
	public AudioMixer mixer;
	public Slider slider;

	public musicLayerUpdateValue()
	{
	}

	public void Start()
	{
		mixer = mixerController.mixer;
		slider = GetComponent<Slider>();
	}

	public void Update()
	{
		if (mixerController.selectedTrack != name)
		{
			float num;
			if (mixer.GetFloat(name, out num))
			{
				slider.value = num;
			}
		}
	}
}
