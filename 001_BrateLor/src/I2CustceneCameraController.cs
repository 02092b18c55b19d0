/*
 * Runs short camera cutscenes that take control from the player. PlayCameraCutscene switches to a
 * named camera, hides the pickup canvas and crosshair, disables player movement and input, and may
 * turn on room objects for the shot. FixedUpdate, halted while the inventory, pause or save
 * screens are up, counts the cutscene down. It then hands control back and turns off any room the
 * cutscene switched on. The candle cutscene instead chains timed shots that switch each puzzle
 * candle's objects in turn before returning control.
 */
using UnityEngine;

public class I2CustceneCameraController : MonoBehaviour 
{
	public I2CandlePuzzleController cpc;
	/// <summary>
	/// Drives the chained candle sequence in FixedUpdate; only the candle case sets it, and the
	/// last candle shot clears it.
	/// </summary>
	public bool candleStarted = false;
	/// <summary>
	/// Each of these flags lets its ignite sound play a single time, even though the step that
	/// plays it repeats every fixed step until the next timer expires.
	/// </summary>
	public bool sound1Once;
	public bool sound2Once;
	public bool sound3Once;
	public bool sound4Once;
	public bool sound5Once;
	public MapPaintingController mpc;
	public AudioSource unlockSound;
	public LeftCabinetDoor lcd;
	public RightCabinetDoor rcd;
	/// <summary>
	/// These record rooms a cutscene had to activate, so the return to the player deactivates only
	/// those and leaves rooms the player already had on.
	/// </summary>
	public bool wasHallAOn;
	public bool wasLivingRoomOn;
	public bool wasEntranceOn;
	public bool wasHallA2On;
	public bool wasSpyRoomOn;

	public GameObject hallB;
	public GameObject livingRoom;
	public GameObject entrance;
	public GameObject spyRoom;

	public Camera owlCam;
	public Camera tvCam;
	public Camera mapCam;
	public Camera lowerOwlCam;
	public Camera spyroomCam;
	public Camera candle1Cam;
	public Camera candle2Cam;
	public Camera candle3Cam;
	public Camera candle4Cam;
	public Camera candle5Cam;
	public Camera candle6Cam;
	/// <summary>
	/// Remaining seconds of the current non-candle cutscene, refilled from defaultTimer when it
	/// ends.
	/// </summary>
	public float timer;
	public float defaultTimer = 5;
	public bool started;

	/// <summary>
	/// Per-shot durations of the candle sequence; this class only counts them down and never
	/// refills them.
	/// </summary>
	public float candle1Timer = 2;
	public float candle2Timer = 2;
	public float candle3Timer = 2;
	public float candle4Timer = 2;
	public float candle5Timer = 2;
	public float candle6Timer = 2;
	public float candleTimer = 4;
	public float lightTimer = 2;

	public vp_FPController vpfpc;
	public vp_FPInput vpi;
	public vp_SimpleCrosshair playerCrossHair;

	public Camera playerCam;
	public PickupUIContoller pc;
	public  InventoryController ic;
	public GlobalVariables gv;
	public SaveMenuManager smm;
	

	// Use this for initialization
	void Start () 
	{
		// These lookups are not wrapped, so the named objects must exist when the scene starts.
		cpc = GameObject.Find("Candle Puzzle Controller").GetComponent<I2CandlePuzzleController> ();
		mpc = GameObject.Find("Map Painting Controller").GetComponent<MapPaintingController> ();
		timer = defaultTimer;
		playerCam = GameObject.Find ("FPSCamera").GetComponent<Camera> ();
		vpfpc = GameObject.Find ("Player").GetComponent<vp_FPController> ();
		vpi = GameObject.Find ("Player").GetComponent<vp_FPInput> ();
		// Every cutscene camera starts off, so only the player camera renders until a cutscene
		// enables one.
		owlCam.enabled = false;
		tvCam.enabled = false;
		mapCam.enabled = false;
		lowerOwlCam.enabled = false;
		spyroomCam.enabled = false;
		candle1Cam.enabled = false;
		candle2Cam.enabled = false;
		candle3Cam.enabled = false;
		candle4Cam.enabled = false;
		candle5Cam.enabled = false;
		candle6Cam.enabled = false;
		if (playerCrossHair == null) 
		{
			try
			{
				playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
			}
			catch
			{
				print ("no player input found on " + name);
			}
		}
		if (pc == null) 
		{
			try
			{
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print ("cant find global variables");
			}
		}
	}

	void FixedUpdate()
	{
		// No time passes while the inventory, pause menu or save screen is open, so cutscenes
		// freeze along with them.
		if (!ic.isOpen && !gv.isPaused && !smm.isSaving) 
		{
			if (started) 
			{
				//Check if timer has stopped
				if (timer <= 0) 
				{
					// Restores the player view: all five single-shot cameras off, and the player
					// camera, movement, input and crosshair back on.
					pc.gameObject.SetActive (true);
					owlCam.enabled = false;
					tvCam.enabled = false;
					mapCam.enabled = false;
					lowerOwlCam.enabled = false;
					spyroomCam.enabled = false;
					playerCam.enabled = true;
					vpfpc.enabled = true;
					vpi.enabled = true;
					//player crosshair
					playerCrossHair.Hide = false;
					started = false;
					timer = defaultTimer;
					// Each flag turns off only a room this cutscene turned on; both owl cutscenes
					// set wasHallA2On, and it and wasHallAOn both map to hallB.
					if(wasHallAOn){
						hallB.SetActive(false);
						wasHallAOn = false;
					}
					if(wasLivingRoomOn){
						livingRoom.SetActive(false);
						wasLivingRoomOn = false;
					}
					if(wasHallA2On){
						hallB.SetActive(false);
						wasHallA2On = false;
					}
					if(wasEntranceOn){
						entrance.SetActive(false);
						wasEntranceOn = false;
					}
					if(wasSpyRoomOn){
						spyRoom.SetActive(false);
						wasSpyRoomOn = false;
					}
				} 
				else 
				{
					timer -= Time.fixedDeltaTime;
				}
			}
			// Each candle stage enables its camera and repeats every step while its timer runs.
			// Once the timer hits zero, the next stage runs nested inside it. With the default 2 s
			// timers, the six stages (candle 1, 3, 4, 5, 6, then 2) take about 12 s in all.
			if(candleStarted) 
			{
				candle1Cam.enabled = true;
				try
				{
					// Switches on six areas on every step of the sequence; each lookup is caught
					// and logged on its own, so one failure does not skip the others.
					GameObject.Find("AreaManager").GetComponent<AreaManager>().attic.SetActive(true);
				}
				catch
				{
					print("error turning on attic on " + name);
				}
				try
				{
					GameObject.Find("AreaManager").GetComponent<AreaManager>().upperBathroom.SetActive(true);
				}
				catch
				{
					print("error turning on bathroom on " + name);
				}
				try
				{
					GameObject.Find("AreaManager").GetComponent<AreaManager>().kidsRoom.SetActive(true);
				}
				catch
				{
					print("error turning on kids room on " + name);
				}
				try
				{
					GameObject.Find("AreaManager").GetComponent<AreaManager>().basement.SetActive(true);
				}
				catch
				{
					print("error turning on basement on " + name);
				}
				try
				{
					GameObject.Find("AreaManager").GetComponent<AreaManager>().pokerRoom.SetActive(true);
				}
				catch
				{
					print("error turning on poker room on " + name);
				}
				try
				{
					GameObject.Find("AreaManager").GetComponent<AreaManager>().garage.SetActive(true);
				}
				catch
				{
					print("error turning on garage on " + name);
				}
				if (candle1Timer <= 0) 
				{
					try
					{
						if(!sound2Once)
						{
							GameObject.Find("Ignite").GetComponent<AudioSource>().Play();
							sound2Once = true;
						}
					}
					catch
					{
						print("Cant play ignite sound on " + name);
					}
					// Marks green as lit in the puzzle controller and swaps its visible object for
					// the lit one; the blue, orange and turquoise stages do the same.
					cpc.greenMissing.SetActive(false);
					cpc.greenLitAndComplete = true;
					cpc.greenOnGreen.SetActive(false);
					cpc.greenOn.SetActive(true);
					candle3Cam.enabled = true;
					if (candle3Timer <= 0) 
					{
						try
						{
							if(!sound3Once)
							{
								GameObject.Find("Ignite").GetComponent<AudioSource>().Play();
								sound3Once = true;
							}
						}
						catch
						{
							print("Cant play ignite sound on " + name);
						}
						cpc.blueMissing.SetActive(false);
						cpc.blueLitAndComplete = true;
						cpc.blueOnBlue.SetActive(false);
						cpc.blueOn.SetActive(true);
						candle4Cam.enabled = true;
						if (candle4Timer <= 0) 
						{
							try
							{
								if(!sound4Once)
								{
									GameObject.Find("Ignite").GetComponent<AudioSource>().Play();
									sound4Once = true;
								}
							}
							catch
							{
								print("Cant play ignite sound on " + name);
							}
							cpc.orangeMissing.SetActive(false);
							cpc.orangeLitAndComplete = true;
							cpc.orangeOnOrange.SetActive(false);
							cpc.orangeOn.SetActive(true);
							candle5Cam.enabled = true;
							if (candle5Timer <= 0) 
							{
								try
								{
									if(!sound5Once)
									{
										GameObject.Find("Ignite").GetComponent<AudioSource>().Play();
										sound5Once = true;
									}
								}
								catch
								{
									print("Cant play ignite sound on " + name);
								}
								cpc.torquoiseMissing.SetActive (false);
								cpc.torquoiseLitAndComplete = true;
								cpc.torquoiseOnTorquoise.SetActive (false);
								cpc.torquoiseOn.SetActive (true);
								candle6Cam.enabled = true;
								if (candle6Timer <= 0) 
								{
									cpc.purpleMissing.SetActive (false);
									cpc.purpleLitAndComplete = false;
									cpc.purpleOnPurple.SetActive (true);
									candle2Cam.enabled = true;
									if (candle2Timer <= 0) 
									{
										// The final stage ends the sequence: it hands control back
										// to the player and turns all six candle cameras off.
										pc.gameObject.SetActive (true);
										playerCam.enabled = true;
										vpfpc.enabled = true;
										vpi.enabled = true;
										//player crosshair
										playerCrossHair.Hide = false;
										candleStarted = false;
										candle1Cam.enabled = false;
										candle2Cam.enabled = false;
										candle3Cam.enabled = false;
										candle4Cam.enabled = false;
										candle5Cam.enabled = false;
										candle6Cam.enabled = false;
									} 
									else 
									{
										candle2Timer -= Time.fixedDeltaTime;
									}
								} 
								else 
								{
									candle6Timer -= Time.fixedDeltaTime;
								}
							} 
							else 
							{
								candle5Timer -= Time.fixedDeltaTime;
							}
						} 
						else 
						{
							candle4Timer -= Time.fixedDeltaTime;
						}
					} 
					else 
					{
						candle3Timer -= Time.fixedDeltaTime;
					}
				} 
				else 
				{
					candle1Timer -= Time.fixedDeltaTime;
				}
			}
		}
	}

	/// <summary>
	/// Starts the cutscene named by _camera; a name matching no case does nothing. Only the candle
	/// case sets candleStarted. The others set started, so FixedUpdate ends them after defaultTimer
	/// seconds, 5 by default.
	/// </summary>
	public void PlayCameraCutscene(string _camera)
	{
		switch (_camera) 
		{
		case "Candle Cutscene":
				try
				{
					if(!sound1Once)
					{
						GameObject.Find("Ignite").GetComponent<AudioSource>().Play();
						sound1Once = true;
					}
				}
				catch
				{
					print("Cant play ignite sound on " + name);
				}
				// The red candle is lit right away, before any timed stage; the other colours
				// follow in FixedUpdate.
				cpc.redLitAndComplete = true;
				cpc.redOnRed.SetActive (false);
				cpc.redOn.SetActive (true);
				cpc.redMissing.SetActive (false);
				pc.gameObject.SetActive (false);
				owlCam.enabled = false;
				playerCam.enabled = false;
				mapCam.enabled = false;
				lowerOwlCam.enabled = false;
				vpfpc.enabled = false;
				vpi.enabled = false;
				playerCrossHair.Hide = true;
				candleStarted = true;
			break;
		case "Owl Cabinet Camera":
				// Remembers that hallB had to be turned on, so FixedUpdate turns it back off when
				// the shot ends.
				if(!hallB.activeInHierarchy){
					wasHallA2On = true;
					hallB.SetActive(true);
				}
				pc.gameObject.SetActive (false);
				owlCam.enabled = true;
				playerCam.enabled = false;
				mapCam.enabled = false;
				lowerOwlCam.enabled = false;
				vpfpc.enabled = false;
				vpi.enabled = false;
				playerCrossHair.Hide = true;
				started = true;
			break;
		case "TV Cabinet Camera":
				if(!livingRoom.activeInHierarchy){
					wasLivingRoomOn = true;
					livingRoom.SetActive(true);
				}
				if(!entrance.activeInHierarchy){
					wasEntranceOn = true;
					entrance.SetActive(true);
				}
				pc.gameObject.SetActive (false);
				tvCam.enabled = true;
				playerCam.enabled = false;
				mapCam.enabled = false;
				lowerOwlCam.enabled = false;
				vpfpc.enabled = false;
				vpi.enabled = false;
				playerCrossHair.Hide = true;
				started = true;
			break;
		case "Map On Camera":
				if(!entrance.activeInHierarchy){
					wasEntranceOn = true;
					entrance.SetActive(true);
				}
				pc.gameObject.SetActive (false);
				mapCam.enabled = true;
				owlCam.enabled = false;
				playerCam.enabled = false;
				lowerOwlCam.enabled = false;
				vpfpc.enabled = false;
				vpi.enabled = false;
				playerCrossHair.Hide = true;
				started = true;
				// This shot also starts the map painting controller.
				mpc.Begin ();
			break;
		case "Lower Owl Cabinet Camera":
				if(!hallB.activeInHierarchy){
					wasHallA2On = true;
					hallB.SetActive(true);
				}
				pc.gameObject.SetActive (false);
				mapCam.enabled = false;
				owlCam.enabled = false;
				playerCam.enabled = false;
				lowerOwlCam.enabled = true;
				vpfpc.enabled = false;
				vpi.enabled = false;
				playerCrossHair.Hide = true;
				started = true;
				// Along with the shot, this plays the unlock sound and unlocks both cabinet doors.
				unlockSound.Play ();
				lcd.Unlock();
				rcd.Unlock();
			break;
		case "Spy Room Camera":
				if(!spyRoom.activeInHierarchy){
					wasSpyRoomOn = true;
					spyRoom.SetActive(true);
				}
				pc.gameObject.SetActive (false);
				tvCam.enabled = false;
				playerCam.enabled = false;
				mapCam.enabled = false;
				lowerOwlCam.enabled = false;
				spyroomCam.enabled = true;
				vpfpc.enabled = false;
				vpi.enabled = false;
				playerCrossHair.Hide = true;
				started = true;
			break;
		}
	}
}
