/*
 * Handles placing three inventory shapes on three pillars and tracks whether each one sits where
 * it belongs. PlaceObject reads which pillar the player clicked from the inventory controller and
 * calls the matching place method. It then closes the inventory popup and disables that pillar's
 * collider so nothing more can be put there. Every place method plays the placement sound, removes
 * the shape from the inventory, shows its model on that pillar and sets the shape's correctness
 * flag before calling TestAllPlaced. The flag is true only for the triangle on pillar 1, the
 * square on pillar 2 and the pentagon on pillar 3. Activate reopens a pillar.
 */
using UnityEngine;

public class SpecialObjectPlacementController : MonoBehaviour {
	
	private InventoryController ic;
	private MusicManager mm;
	public AudioSource source;
	public AudioClip placementSound;

	//pillar_1_triangle = triangle up
	//pillar_1_square = nothing
	//pillar_1_pentagon = nothing

	//pillar_2_triangle = nothing
	//pillar_2_square = square up
	//pillar_2_pentagon = nothing

	//pillar_3_triangle = nothing
	//pillar_3_square = nothing
	//pillar_3_pentagon = pentagon ip

	//allObjcetsPlaced should be true
	public bool allObjectsPlaced = false;

	public GameObject pillar_1_triangle;
	public GameObject pillar_1_square;
	public GameObject pillar_1_pentagon;

	public GameObject pillar_2_triangle;
	public GameObject pillar_2_square;
	public GameObject pillar_2_pentagon;

	public GameObject pillar_3_triangle;
	public GameObject pillar_3_square;
	public GameObject pillar_3_pentagon;

	/// <summary>
	/// One flag per shape. Placing a shape on a wrong pillar sets its flag to false, so it stays
	/// false until that shape is placed on its own pillar.
	/// </summary>
	public bool specialObject1Correct = false;
	public bool specialObject2Correct = false;
	public bool specialObject3Correct = false;

	public BoxCollider pillar1BC, pillar2BC, pillar3BC;
	public SpecialObjectController soc;

	// Use this for initialization
	void Start () {
		source = this.gameObject.GetComponent<AudioSource>();
		source.clip = placementSound;
		try
		{
			ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
		}
		catch
		{
			print("cant find invent controller on " + this.gameObject.name);
		}
		// The scene is only searched by name when no controller was assigned in the Inspector.
		if(soc == null)
		{
			try
			{
				soc = GameObject.Find("Special Object Controller").GetComponent<SpecialObjectController>();
			}
			catch
			{
				print("no special object controller fround on" + this.gameObject.name);
			}
		}
	}
	
	public void TestAllPlaced()
	{
		// The three correctly placed models are hidden here, and soc.Begin then activates its own
		// three objects and starts the pillar lights.
		if(specialObject1Correct == true && specialObject2Correct == true && specialObject3Correct == true)
		{
			allObjectsPlaced = true;
			pillar_1_triangle.SetActive(false);
			pillar_2_square.SetActive(false);
			pillar_3_pentagon.SetActive(false);

			soc.Begin();
		}
	}

	public void PlaceObject(string objectPlacingDown)
	{
		// Each pillar block runs only when the clicked object's name matches exactly. A shape name
		// other than the three listed falls to default and changes nothing, so the popup stays
		// open and the collider stays on. Example: "Special Object 2" on "Empty Pillar 2" calls
		// Pillar2SquarePlace, which sets specialObject2Correct to true.
		if(ic.whatWorldObjectClicked == "Empty Pillar 1" && objectPlacingDown != null)
		{
			//put on pillar 1
			switch(objectPlacingDown)
			{
				case("Special Object 1"):

				Pillar1TrianglePlace();
				ic.InventoryPopupClose();
				pillar1BC.enabled = false;
				break;
				
				case("Special Object 2"):
				Pillar1SquarePlace();	
				ic.InventoryPopupClose();
				pillar1BC.enabled = false;
				break;
				
				case("Special Object 3"):
				Pillar1PentagonPlace();	
				ic.InventoryPopupClose();
				pillar1BC.enabled = false;
				break;

				default:

				break;

			}

		}

		if(ic.whatWorldObjectClicked == "Empty Pillar 2" && objectPlacingDown != null)
		{
			//put on pillar 2
			switch(objectPlacingDown)
			{
				case("Special Object 1"):
				Pillar2TrianglePlace();
				ic.InventoryPopupClose();
				pillar2BC.enabled = false;
				break;
				
				case("Special Object 2"):
				Pillar2SquarePlace();
				ic.InventoryPopupClose();
				pillar2BC.enabled = false;	
				break;
				
				case("Special Object 3"):
				Pillar2PentagonPlace();	
				ic.InventoryPopupClose();
				pillar2BC.enabled = false;
				break;

				default:

				break;

			}

		}

		if(ic.whatWorldObjectClicked == "Empty Pillar 3" && objectPlacingDown != null)
		{
			//put on pillar 3
			switch(objectPlacingDown)
			{
				case("Special Object 1"):
				Pillar3TrianglePlace();
				ic.InventoryPopupClose();
				pillar3BC.enabled = false;
				break;
				
				case("Special Object 2"):
				Pillar3SquarePlace();	
				ic.InventoryPopupClose();
				pillar3BC.enabled = false;
				break;
				
				case("Special Object 3"):
				Pillar3PentagonPlace();
				ic.InventoryPopupClose();
				pillar3BC.enabled = false;
				break;

				default:

				break;

			}

		}
	}

	/// <summary>
	/// This is the triangle's own pillar, so flag 1 becomes true here; the two other triangle
	/// methods set it to false.
	/// </summary>
	public void Pillar1TrianglePlace()
	{
		source.Play();
		ic.hasSpecialObject1 = false;
		pillar_1_triangle.SetActive(true);
		specialObject1Correct = true;
		TestAllPlaced();
	}

	public void Pillar2TrianglePlace()
	{
		source.Play();
		ic.hasSpecialObject1 = false;
		pillar_2_triangle.SetActive(true);
		specialObject1Correct = false;
		TestAllPlaced();
	}

	public void Pillar3TrianglePlace()
	{
		source.Play();
		ic.hasSpecialObject1 = false;
		pillar_3_triangle.SetActive(true);
		specialObject1Correct = false;
		TestAllPlaced();
	}

	//pillars for square
	public void Pillar1SquarePlace()
	{
		source.Play();
		ic.hasSpecialObject2 = false;
		pillar_1_square.SetActive(true);
		specialObject2Correct = false;
		TestAllPlaced();
	}

	public void Pillar2SquarePlace()
	{
		source.Play();
		ic.hasSpecialObject2 = false;
		pillar_2_square.SetActive(true);
		specialObject2Correct = true;
		TestAllPlaced();
	}

	public void Pillar3SquarePlace()
	{
		source.Play();
		ic.hasSpecialObject2 = false;
		pillar_3_square.SetActive(true);
		specialObject2Correct = false;
		TestAllPlaced();
	}

	//pillars for pentagon
	public void Pillar1PentagonPlace()
	{
		source.Play();
		ic.hasSpecialObject3 = false;
		pillar_1_pentagon.SetActive(true);
		specialObject3Correct = false;
		TestAllPlaced();
	}

	public void Pillar2PentagonPlace()
	{
		source.Play();
		ic.hasSpecialObject3 = false;
		pillar_2_pentagon.SetActive(true);
		specialObject3Correct = false;
		TestAllPlaced();
	}

	public void Pillar3PentagonPlace()
	{
		source.Play();
		ic.hasSpecialObject3 = false;
		pillar_3_pentagon.SetActive(true);
		specialObject3Correct = true;
		TestAllPlaced();
	}

	/// <summary>
	/// Re-enables the named pillar's collider and clears the flag of the shape that belongs on that
	/// pillar, so Pillar 1 clears flag 1, and so on. Any other name does nothing. The model already
	/// shown on the pillar and the inventory flags are left unchanged.
	/// </summary>
	public void Activate(string _name)
	{
		if(_name == "Pillar 1")
		{
			pillar1BC.enabled = true;
			specialObject1Correct = false;
		}
		if(_name == "Pillar 2")
		{
			pillar2BC.enabled = true;	
			specialObject2Correct = false;
		}
		if(_name == "Pillar 3")
		{
			pillar3BC.enabled = true;
			specialObject3Correct = false;
		}
	}

	
}
