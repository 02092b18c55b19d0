/*
 * Steps through an array of particle GameObjects: the arrow keys move currentParticle with
 * wraparound and refresh currentParticleName, space hides all of them and shows the chosen one,
 * and Start hides everything so nothing shows before the first space.
 */
using System;
using UnityEngine;

[Serializable]
public class particleDemoControl : MonoBehaviour
{
	public GameObject[] particles;
	public int currentParticle;
	public string currentParticleName;

	public particleDemoControl()
	{
		currentParticle = 0;
		currentParticleName = string.Empty;
	}

	public void Start()
	{
		HideParticles();
		UpdateParticleName();
	}

	public void Update()
	{
		if (particles.Length == 0)
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			currentParticle--;
			// Wraps around: with three particles, left from index 0 goes to 2.
			if (currentParticle < 0)
			{
				currentParticle = particles.Length - 1;
			}
			UpdateParticleName();
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			currentParticle++;
			if (currentParticle >= particles.Length)
			{
				currentParticle = 0;
			}
			UpdateParticleName();
		}
		if (Input.GetKeyDown(KeyCode.Space))
		{
			ShowParticle();
		}
	}

	public void ShowParticle()
	{
		HideParticles();
		particles[currentParticle].SetActive(true);
	}

	public void HideParticles()
	{
		for (int i = 0; i < particles.Length; i++)
		{
			particles[i].SetActive(false);
		}
	}

	public void UpdateParticleName()
	{
		if (particles.Length > 0)
		{
			currentParticleName = particles[currentParticle].name;
		}
	}
}
