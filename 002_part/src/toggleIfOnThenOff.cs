/*
 * Makes this Toggle exclusive: when it goes from off to on, each Toggle in turnOff is set off
 * once, and isOn keeps the previous state so this happens only on that transition.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class toggleIfOnThenOff : MonoBehaviour
{
	public Toggle[] turnOff;
	private Toggle thisToggle;
	private bool isOn;

	public toggleIfOnThenOff()
	{
	}

	public void Start()
	{
		thisToggle = GetComponent<Toggle>();
	}

	public void Update()
	{
		if (!isOn && thisToggle.isOn)
		{
			TurnOthersOff();
			isOn = true;
		}
		else if (isOn && !thisToggle.isOn)
		{
			isOn = false;
		}
	}

	public void TurnOthersOff()
	{
		for (int i = 0; i < turnOff.Length; i++)
		{
			turnOff[i].isOn = false;
		}
	}
}
