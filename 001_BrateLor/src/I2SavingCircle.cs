/*
 * Fills this object's Image by half per second, then restarts from empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2SavingCircle : MonoBehaviour 
{
	public Image circle;



	void Start()
	{
		circle = this.gameObject.GetComponent<Image>();
	}


	void FixedUpdate()
	{
		circle.fillAmount += 0.5f * Time.fixedDeltaTime;

		if(circle.fillAmount == 1)
			circle.fillAmount = 0;
	}

} // savingCircle.cs
