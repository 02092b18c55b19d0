/*
 * Drives a stained glass puzzle of six panels. Each panel is shown by one of five objects: a base
 * look, or red, yellow, white or blue. StartPuzzle, triggered by the main lever, puts every panel
 * on red. After that, each pull of a panel's lever calls ChangeColor to step that panel's colour
 * and then calls TestComplete. The puzzle is solved when the cross is yellow, the robe red, the
 * heart white and the star blue; the modern and owl panels cycle but play no part. Solving unlocks
 * an achievement, removes the lever and chest interactions, opens the chest and plays triumph and
 * voice audio.
 */
using UnityEngine;

public class StainedGlassPuzzleController : MonoBehaviour {

	public BoxCollider mapCollider;

	//disable stained glass lever and box collider
	//disable chest box collider
	public GameObject stg;

	public RoundChest rc;

	public bool isComplete;
	public GameObject chest;
	public Animator chestAnim;

	/// <summary>
	/// Set by StartPuzzle; the panel levers only change colours while this is true.
	/// </summary>
	public bool hasStarted;
	public GameObject mainOff, mainOn;
	
	public GameObject heartsBase;
	public GameObject heartsRed;
	public GameObject heartsYellow;
	public GameObject heartsWhite;
	public GameObject heartsBlue;

	public GameObject crossBase;
	public GameObject crossRed;
	public GameObject crossYellow;
	public GameObject crossWhite;
	public GameObject crossBlue;

	public GameObject robeBase;
	public GameObject robeRed;
	public GameObject robeYellow;
	public GameObject robeWhite;
	public GameObject robeBlue;

	public GameObject starBase;
	public GameObject starRed;
	public GameObject starYellow;
	public GameObject starWhite;
	public GameObject starBlue;

	public GameObject modernBase;
	public GameObject modernRed;
	public GameObject modernYellow;
	public GameObject modernWhite;
	public GameObject modernBlue;

	public GameObject owlBase;
	public GameObject owlRed;
	public GameObject owlYellow;
	public GameObject owlWhite;
	public GameObject owlBlue;

	/// <summary>
	/// Ready flags exist only for the four panels that count towards completion.
	/// </summary>
	public bool heartReady;
	public bool crossReady;
	public bool robeReady;
	public bool starReady;
	public bool modernReady;
	public bool owlReady;

	/// <summary>
	/// Each count selects the panel's colour: 1 red, 2 yellow, 3 white, 4 blue.
	/// </summary>
	public int heartCount;
	public int starCount;
	public int robeCount;
	public int crossCount;
	public int modernCount;
	public int owlCount;

	/// <summary>
	/// Keeps TestComplete from giving the reward again when later pulls leave the four panels
	/// ready.
	/// </summary>
	public bool doOnce;

	// Use this for initialization
	void Start () {
	
		
	}

	

	public void ChangeColor(string _glassName)
	{
		// A name that matches no case changes nothing.
		switch(_glassName)
		{
			case("Cross"):
			crossCount ++;
			// The colour wraps after blue: count 4 becomes 5 and resets to 1, so the panel returns
			// to red. Every panel uses the same cycle.
			if(crossCount > 4)
			{
				crossCount = 1;
			}

			if(crossCount == 1)
			{
				crossBase.SetActive(false);
				crossRed.SetActive(true);
				crossYellow.SetActive(false);
				crossWhite.SetActive(false);
				crossBlue.SetActive(false);
				crossReady = false;
			}
			if(crossCount == 2)
			{
				crossBase.SetActive(false);
				crossRed.SetActive(false);
				crossYellow.SetActive(true);
				crossWhite.SetActive(false);
				crossBlue.SetActive(false);
				// Yellow is the cross's target colour and the only cross state that sets
				// crossReady.
				crossReady = true;

			}
			if(crossCount == 3)
			{
				crossBase.SetActive(false);
				crossRed.SetActive(false);
				crossYellow.SetActive(false);
				crossWhite.SetActive(true);
				crossBlue.SetActive(false);
				crossReady = false;
			}
			if(crossCount == 4)
			{
				crossBase.SetActive(false);
				crossRed.SetActive(false);
				crossYellow.SetActive(false);
				crossWhite.SetActive(false);
				crossBlue.SetActive(true);
				crossReady = false;

			}
			break;

			case("Robe"):
			robeCount ++;
			if(robeCount > 4)
			{
				robeCount = 1;
			}

			if(robeCount == 1)
			{
				robeBase.SetActive(false);
				robeRed.SetActive(true);
				robeYellow.SetActive(false);
				robeWhite.SetActive(false);
				robeBlue.SetActive(false);
				// Red is the robe's target colour.
				robeReady = true;
			}
			if(robeCount == 2)
			{
				robeBase.SetActive(false);
				robeRed.SetActive(false);
				robeYellow.SetActive(true);
				robeWhite.SetActive(false);
				robeBlue.SetActive(false);
				robeReady = false;
			}
			if(robeCount == 3)
			{
				robeBase.SetActive(false);
				robeRed.SetActive(false);
				robeYellow.SetActive(false);
				robeWhite.SetActive(true);
				robeBlue.SetActive(false);
				robeReady = false;
			}
			if(robeCount == 4)
			{
				robeBase.SetActive(false);
				robeRed.SetActive(false);
				robeYellow.SetActive(false);
				robeWhite.SetActive(false);
				robeBlue.SetActive(true);
				robeReady= false;
			}
			break;

			case("Heart"):
			heartCount ++;
			if(heartCount > 4)
			{
				heartCount = 1;
			}

			if(heartCount == 1)
			{
				heartsBase.SetActive(false);
				heartsRed.SetActive(true);
				heartsYellow.SetActive(false);
				heartsWhite.SetActive(false);
				heartsBlue.SetActive(false);
				heartReady = false;
			}
			if(heartCount == 2)
			{
				heartsBase.SetActive(false);
				heartsRed.SetActive(false);
				heartsYellow.SetActive(true);
				heartsWhite.SetActive(false);
				heartsBlue.SetActive(false);
				heartReady = false;
			}
			if(heartCount == 3)
			{
				heartsBase.SetActive(false);
				heartsRed.SetActive(false);
				heartsYellow.SetActive(false);
				heartsWhite.SetActive(true);
				heartsBlue.SetActive(false);
				// White is the heart's target colour.
				heartReady = true;
			}
			if(heartCount == 4)
			{
				heartsBase.SetActive(false);
				heartsRed.SetActive(false);
				heartsYellow.SetActive(false);
				heartsWhite.SetActive(false);
				heartsBlue.SetActive(true);
				heartReady= false;
			}
			break;

			case("Star"):
			starCount ++;
			if(starCount > 4)
			{
				starCount = 1;
			}

			if(starCount == 1)
			{
				starBase.SetActive(false);
				starRed.SetActive(true);
				starYellow.SetActive(false);
				starWhite.SetActive(false);
				starBlue.SetActive(false);
				starReady = false;
			}
			if(starCount == 2)
			{
				starBase.SetActive(false);
				starRed.SetActive(false);
				starYellow.SetActive(true);
				starWhite.SetActive(false);
				starBlue.SetActive(false);
				starReady = false;

			}
			if(starCount == 3)
			{
				starBase.SetActive(false);
				starRed.SetActive(false);
				starYellow.SetActive(false);
				starWhite.SetActive(true);
				starBlue.SetActive(false);
				starReady = false;
			}
			if(starCount == 4)
			{
				starBase.SetActive(false);
				starRed.SetActive(false);
				starYellow.SetActive(false);
				starWhite.SetActive(false);
				starBlue.SetActive(true);
				// Blue is the star's target colour.
				starReady = true;

			}
			break;

			case("Modern"):
			modernCount ++;
			if(modernCount > 4)
			{
				modernCount = 1;
			}

			// Modern and owl have no ready flag, so their colour never affects TestComplete.
			if(modernCount == 1)
			{
				modernBase.SetActive(false);
				modernRed.SetActive(true);
				modernYellow.SetActive(false);
				modernWhite.SetActive(false);
				modernBlue.SetActive(false);
			}
			if(modernCount == 2)
			{
				modernBase.SetActive(false);
				modernRed.SetActive(false);
				modernYellow.SetActive(true);
				modernWhite.SetActive(false);
				modernBlue.SetActive(false);

			}
			if(modernCount == 3)
			{
				modernBase.SetActive(false);
				modernRed.SetActive(false);
				modernYellow.SetActive(false);
				modernWhite.SetActive(true);
				modernBlue.SetActive(false);
			}
			if(modernCount == 4)
			{
				modernBase.SetActive(false);
				modernRed.SetActive(false);
				modernYellow.SetActive(false);
				modernWhite.SetActive(false);
				modernBlue.SetActive(true);
			}
			break;

			case("Owl"):
			owlCount ++;
			if(owlCount > 4)
			{
				owlCount = 1;
			}

			if(owlCount == 1)
			{
				owlBase.SetActive(false);
				owlRed.SetActive(true);
				owlYellow.SetActive(false);
				owlWhite.SetActive(false);
				owlBlue.SetActive(false);
			}
			if(owlCount == 2)
			{
				owlBase.SetActive(false);
				owlRed.SetActive(false);
				owlYellow.SetActive(true);
				owlWhite.SetActive(false);
				owlBlue.SetActive(false);

			}
			if(owlCount == 3)
			{
				owlBase.SetActive(false);
				owlRed.SetActive(false);
				owlYellow.SetActive(false);
				owlWhite.SetActive(true);
				owlBlue.SetActive(false);
			}
			if(owlCount == 4)
			{
				owlBase.SetActive(false);
				owlRed.SetActive(false);
				owlYellow.SetActive(false);
				owlWhite.SetActive(false);
				owlBlue.SetActive(true);
			}
			break;
		}
	}

	public void TestComplete()
	{

		// Only these four flags are checked. Each is set when its panel reaches its target colour
		// and cleared when the panel moves past it.
		if(heartReady && crossReady && robeReady && starReady)
		{
			if(doOnce == false)
			{
				//unlock achivemnet
				try
				{
					GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(14);
				}
				catch
				{
					print("Cant find unlocked");
				}
				isComplete = true;
				// Destroy takes effect at the end of the frame, so rc can still be called below
				// even if it is the chest's RoundChest.
				Destroy(stg.GetComponent<StainedGlassLever>());
				Destroy(stg.GetComponent<BoxCollider>());
				Destroy(chest.GetComponent<BoxCollider>());
				Destroy(chest.GetComponent<RoundChest>());
				// Each step is wrapped separately, so a missing reference only prints a short
				// message and the remaining rewards still run.
				try
				{
					rc.OpenChest();
				}
				catch
				{
					print("A");
				}
				try
				{
					mapCollider.enabled = true;
				}
				catch
				{
					print("B");
				}

				try
				{
					GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
				}
				catch
				{
					print("cant find triumph sound");
				}
				try
				{
					GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(46);
				}
				catch
				{
					print("Cant find music manager");
				}
				doOnce = true;
			}



		}

	}

	/// <summary>
	/// Called when the Main Switch lever is pulled.
	/// </summary>
	public void StartPuzzle()
	{
		hasStarted = true;
		mainOff.SetActive(false);
		mainOn.SetActive(true);

		// The counts are incremented rather than set: from 0 each becomes 1, which matches the red
		// state shown below.
		crossCount ++;
		starCount ++;
		robeCount ++;
		heartCount ++;
		modernCount ++;
		owlCount ++;

		//zero state for everything
		//cross
		crossBase.SetActive(false);
		crossRed.SetActive(true);
		crossYellow.SetActive(false);
		crossWhite.SetActive(false);
		crossBlue.SetActive(false);
		//star
		starBase.SetActive(false);
		starRed.SetActive(true);
		starYellow.SetActive(false);
		starWhite.SetActive(false);
		starBlue.SetActive(false);
		//hearts
		heartsBase.SetActive(false);
		heartsRed.SetActive(true);
		heartsYellow.SetActive(false);
		heartsWhite.SetActive(false);
		heartsBlue.SetActive(false);
		//Robe
		robeBase.SetActive(false);
		robeRed.SetActive(true);
		robeYellow.SetActive(false);
		robeWhite.SetActive(false);
		robeBlue.SetActive(false);
		//Owl
		owlBase.SetActive(false);
		owlRed.SetActive(true);
		owlYellow.SetActive(false);
		owlWhite.SetActive(false);
		owlBlue.SetActive(false);
		//Modern
		modernBase.SetActive(false);
		modernRed.SetActive(true);
		modernYellow.SetActive(false);
		modernWhite.SetActive(false);
		modernBlue.SetActive(false);

		// The robe's target colour is red, so it starts out ready while the other three panels
		// must still be changed.
		robeReady = true;
		heartReady = false;
		starReady = false;
		crossReady = false;
	}
}
