/*
 * Lets the player click an old TV to cycle through four camera screens. Start shows only
 * screenOff. OnMouseOver arms the click within 3 units and sets the canvas label to "Turn On TV"
 * or "Change Channel" according to isOn, and OnMouseExit disarms it. Each armed click within 2
 * units plays the button sound, starts the signal sound if it is idle, advances count and shows
 * the one matching screen object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using EasyRoads3Dv3;

public class I2OldTV : MonoBehaviour {


	public AudioSource signal;
	public AudioSource buttonPress;
	public bool isOn = false;
	/// <summary>
	/// Current channel 1–4; 0 until the first click.
	/// </summary>
	public int count;
	GameObject player;
	public PickupUIContoller pc = null;
	public GameObject screenOff;
	public GameObject screenCam1;
	public GameObject screenCam2;
	public GameObject screenCam3;
	public GameObject screenCam4;
	public bool canPressE = false;
	public string GUIName = string.Empty;
	void Start () {
		player = GameObject.Find ("Player");
		if (pc == null)
		{
			try
			{
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print ("cant find global variables");
			}
		}

		screenOff.SetActive (true);
		screenCam1.SetActive (false);
		screenCam2.SetActive (false);
		screenCam3.SetActive (false);
		screenCam4.SetActive (false);

	}
	
	void Update () {
		if (canPressE)
		{
			if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
			{
				if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
				{
					isOn = true;
					buttonPress.Play();

					if (!signal.isPlaying)
					{
						signal.Play ();
					}
					// count starts at 0, so the first click gives 1. Past 4 it wraps to 1 (4 → 5 →
					// 1), so screenOff is not shown again.
					count ++;
					if (count > 4)
					{
						count = 1;
					}
					// Each branch sets all five objects, so exactly one screen is active whatever
					// was shown before.
					if (count == 1)
					{
						screenOff.SetActive (false);
						screenCam1.SetActive (true);
						screenCam2.SetActive (false);
						screenCam3.SetActive (false);
						screenCam4.SetActive (false);
					}
					if (count == 2)
					{
						screenOff.SetActive (false);
						screenCam1.SetActive (false);
						screenCam2.SetActive (true);
						screenCam3.SetActive (false);
						screenCam4.SetActive (false);
					}
					if (count == 3)
					{
						screenOff.SetActive (false);
						screenCam1.SetActive (false);
						screenCam2.SetActive (false);
						screenCam3.SetActive (true);
						screenCam4.SetActive (false);
					}
					if (count == 4)
					{
						screenOff.SetActive (false);
						screenCam1.SetActive (false);
						screenCam2.SetActive (false);
						screenCam3.SetActive (false);
						screenCam4.SetActive (true);
					}


				}
			}
		}
	}

	void OnMouseOver()
	{
		if (!EventSystem.current.IsPointerOverGameObject())
		{
			if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 3)
			{
				if (isOn == false)
				{
					pc.itemText.text = "Turn On TV";
				}
				else
				{
					pc.itemText.text = "Change Channel";
				}
				pc.showItem = true;
				canPressE = true;
			}
		}
	}
	void OnMouseExit()
	{
		if (!EventSystem.current.IsPointerOverGameObject())
		{
			// Clears the label when armed or within 4 units. Nothing is cleared while the pointer
			// is over UI.
			if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 4)
			{
				pc.itemText.text = string.Empty;
				pc.showItem = false;
				canPressE = false;
			}
		}
	}
}
