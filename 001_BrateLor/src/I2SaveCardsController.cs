/*
 * Saves and restores a puzzle of eight cards on eight slots (A1 to A8) using PlayerPrefs int keys,
 * working through the I2CardPlaceController. Start finds that controller and resets the
 * board: it hides all 64 card-on-slot objects and shows each slot's Empty marker. Save reads the
 * controller's correctness flags, its completion flag and which card-on-slot objects are active,
 * and writes one key per fact. Load reads the same keys back. For each placed card it shows the
 * card on its slot, hides the slot's Empty marker and destroys the loose pickup for that card.
 * Load needs Start to have run first, because Start assigns the controller and would otherwise
 * hide whatever Load turned on.
 */
using UnityEngine;

public class I2SaveCardsController : MonoBehaviour {
	/// <summary>
	/// Shared puzzle state that Save reads and Load writes. Start replaces any value assigned in
	/// the Inspector with a scene lookup, so Save and Load see that found instance only after Start
	/// has run.
	/// </summary>
	public I2CardPlaceController cpc;
	
	/// <summary>
	/// Puts the board into a known empty state before any load. Every card-on-slot object starts
	/// inactive and every Empty marker starts active, whatever the scene was authored with. Load
	/// then only has to switch on the placements that the save lists.
	/// </summary>
	private void Start()
	{
		// The lookup needs a scene object named exactly "CardPlaceController". If none exists,
		// Find returns null and the GetComponent call throws. The rest of Start is then skipped
		// and cpc keeps its previous value.
		cpc = GameObject.Find("CardPlaceController").GetComponent<I2CardPlaceController>();
		
		// Slot A1 reset: all eight card variants that can sit on this slot are hidden, whichever
		// card was shown before.
		cpc.card1OnA1.SetActive(false);
		cpc.card2OnA1.SetActive(false);
		cpc.card3OnA1.SetActive(false);
		cpc.card4OnA1.SetActive(false);
		cpc.card5OnA1.SetActive(false);
		cpc.card6OnA1.SetActive(false);
		cpc.card7OnA1.SetActive(false);
		cpc.card8OnA1.SetActive(false);

		// The Empty marker is the visible state of a vacant slot. Load turns it off as soon as any
		// card is restored to this slot.
		cpc.A1Empty.SetActive(true);
		
		// Same reset for slot A2. Each later group handles one slot, cards 1 to 8, followed by
		// that slot's Empty marker.
		cpc.card1OnA2.SetActive(false);
		cpc.card2OnA2.SetActive(false);
		cpc.card3OnA2.SetActive(false);
		cpc.card4OnA2.SetActive(false);
		cpc.card5OnA2.SetActive(false);
		cpc.card6OnA2.SetActive(false);
		cpc.card7OnA2.SetActive(false);
		cpc.card8OnA2.SetActive(false);

		cpc.A2Empty.SetActive(true);
		
		cpc.card1OnA3.SetActive(false);
		cpc.card2OnA3.SetActive(false);
		cpc.card3OnA3.SetActive(false);
		cpc.card4OnA3.SetActive(false);
		cpc.card5OnA3.SetActive(false);
		cpc.card6OnA3.SetActive(false);
		cpc.card7OnA3.SetActive(false);
		cpc.card8OnA3.SetActive(false);
		
		cpc.A3Empty.SetActive(true);
		
		cpc.card1OnA4.SetActive(false);
		cpc.card2OnA4.SetActive(false);
		cpc.card3OnA4.SetActive(false);
		cpc.card4OnA4.SetActive(false);
		cpc.card5OnA4.SetActive(false);
		cpc.card6OnA4.SetActive(false);
		cpc.card7OnA4.SetActive(false);
		cpc.card8OnA4.SetActive(false);
		
		cpc.A4Empty.SetActive(true);
		
		// Slot A5 reset, in the same card order as the other slots.
		cpc.card1OnA5.SetActive(false);
		cpc.card2OnA5.SetActive(false);
		cpc.card3OnA5.SetActive(false);
		cpc.card4OnA5.SetActive(false);
		cpc.card5OnA5.SetActive(false);
		cpc.card6OnA5.SetActive(false);
		cpc.card7OnA5.SetActive(false);
		cpc.card8OnA5.SetActive(false);
		
		cpc.A5Empty.SetActive(true);
		
		cpc.card1OnA6.SetActive(false);
		cpc.card2OnA6.SetActive(false);
		cpc.card3OnA6.SetActive(false);
		cpc.card4OnA6.SetActive(false);
		cpc.card5OnA6.SetActive(false);
		cpc.card6OnA6.SetActive(false);
		cpc.card7OnA6.SetActive(false);
		cpc.card8OnA6.SetActive(false);
		
		cpc.A6Empty.SetActive(true);
		
		cpc.card1OnA7.SetActive(false);
		cpc.card2OnA7.SetActive(false);
		cpc.card3OnA7.SetActive(false);
		cpc.card4OnA7.SetActive(false);
		cpc.card5OnA7.SetActive(false);
		cpc.card6OnA7.SetActive(false);
		cpc.card7OnA7.SetActive(false);
		cpc.card8OnA7.SetActive(false);
		
		cpc.A7Empty.SetActive(true);
		
		// Slot A8, the last slot; the reset follows the same pattern.
		cpc.card1OnA8.SetActive(false);
		cpc.card2OnA8.SetActive(false);
		cpc.card3OnA8.SetActive(false);
		cpc.card4OnA8.SetActive(false);
		cpc.card5OnA8.SetActive(false);
		cpc.card6OnA8.SetActive(false);
		cpc.card7OnA8.SetActive(false);
		cpc.card8OnA8.SetActive(false);

		// After this line no card-on-slot object is active. A Save run before any card is placed
		// or loaded therefore records no placements at all.
		cpc.A8Empty.SetActive(true);
	}
	
	/// <summary>
	/// Saving happens in two phases. First it deletes all 64 placement keys, then it writes the
	/// correctness flags, the placements and the completion flag. Each group sits in its own try
	/// block and prints a numbered message on failure, so an exception loses only that group and
	/// the rest is still saved.
	/// </summary>
	public void Save()
	{
		// The delete is needed because a placement is only ever written as 1, never as 0. Example:
		// card 3 was saved on A5 and later moved to A2. Deleting here removes _3_ON_A5, the blocks
		// below set only _3_ON_A2, and Load's GetInt on _3_ON_A5 returns the default 0, so the
		// card reappears only on A2.
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A1");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A1");
		
		// Each row of eight deletes cards 1 to 8 for one slot; this row covers A2.
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A2");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A2");
		
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A3");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A3");
		
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A4");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A4");
		
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A5");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A5");
		
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A6");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A6");
		
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A7");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A7");
		
		// The last slot. From here until the placement blocks below, no placement key exists.
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A8");
		PlayerPrefs.DeleteKey("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A8");

		// Each correctness flag is always written explicitly as 1 or 0, so unlike the placements
		// it needs no earlier delete to drop an old value. Messages 1 to 8 match cards 1 to 8.
		try
		{
			// Reading the flag is the only step that can fail here. For example, if cpc was never
			// assigned, accessing its member throws and the card 1 flag is not written.
			if(cpc.Card1CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_CORRECTLY_PLACED", 0);
			}
		}

		catch{print("Error cards controller 1");}
		
		try
		{
			if(cpc.Card2CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 2");}
		
		try
		{
			if(cpc.Card3CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 3");}
		
		try
		{
			if(cpc.Card4CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 4");}
		
		try
		{
			if(cpc.Card5CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 5");}
		
		try
		{
			if(cpc.Card6CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 6");}
		
		try
		{
			if(cpc.Card7CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 7");}
		
		// Card 8, the last flag block; its message is 8.
		try
		{
			if(cpc.Card8CorrectPlaced)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_CORRECTLY_PLACED", 0);
			}
		}
		
		catch{print("Error cards controller 8");}

		// Placement blocks: one try per slot, with A1 reporting message 9 through A8 reporting
		// message 16. activeInHierarchy is true only when the object and all its parents are
		// active, so a card under an inactive parent is saved as absent. An exception partway
		// through a block, for example from an unassigned card object, skips the rest of that
		// slot's checks.
		try
		{

		// Only active card objects get a key. Inactive ones keep the deleted state from above,
		// which Load reads as 0.
		if(cpc.card1OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A1", 1);
		}
		if(cpc.card2OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A1", 1);
		}
		if(cpc.card3OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A1", 1);
		}
		if(cpc.card4OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A1", 1);
		}
		if(cpc.card5OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A1", 1);
		}
		if(cpc.card6OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A1", 1);
		}
		if(cpc.card7OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A1", 1);
		}
		if(cpc.card8OnA1.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A1", 1);
		}
		}

		catch{print("Error cards controller 9");}

		try
		{
		// Slot A2, message 10.
		if(cpc.card1OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A2", 1);
		}
		if(cpc.card2OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A2", 1);
		}
		if(cpc.card3OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A2", 1);
		}
		if(cpc.card4OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A2", 1);
		}
		if(cpc.card5OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A2", 1);
		}
		if(cpc.card6OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A2", 1);
		}
		if(cpc.card7OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A2", 1);
		}
		if(cpc.card8OnA2.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A2", 1);
		}
		}

		catch{print("Error cards controller 10");}

		try
		{
		if(cpc.card1OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A3", 1);
		}
		if(cpc.card2OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A3", 1);
		}
		if(cpc.card3OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A3", 1);
		}
		if(cpc.card4OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A3", 1);
		}
		if(cpc.card5OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A3", 1);
		}
		if(cpc.card6OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A3", 1);
		}
		if(cpc.card7OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A3", 1);
		}
		if(cpc.card8OnA3.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A3", 1);
		}
		}

		catch{print("Error cards controller 11");}

		try
		{
		// Slot A4, message 12.
		if(cpc.card1OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A4", 1);
		}
		if(cpc.card2OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A4", 1);
		}
		if(cpc.card3OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A4", 1);
		}
		if(cpc.card4OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A4", 1);
		}
		if(cpc.card5OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A4", 1);
		}
		if(cpc.card6OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A4", 1);
		}
		if(cpc.card7OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A4", 1);
		}
		if(cpc.card8OnA4.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A4", 1);
		}
		}

		catch{print("Error cards controller 12");}

		try
		{
		if(cpc.card1OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A5", 1);
		}
		if(cpc.card2OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A5", 1);
		}
		if(cpc.card3OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A5", 1);
		}
		if(cpc.card4OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A5", 1);
		}
		if(cpc.card5OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A5", 1);
		}
		if(cpc.card6OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A5", 1);
		}
		if(cpc.card7OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A5", 1);
		}
		if(cpc.card8OnA5.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A5", 1);
		}
		}

		catch{print("Error cards controller 13");}

		try
		{
		// Slot A6, message 14.
		if(cpc.card1OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A6", 1);
		}
		if(cpc.card2OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A6", 1);
		}
		if(cpc.card3OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A6", 1);
		}
		if(cpc.card4OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A6", 1);
		}
		if(cpc.card5OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A6", 1);
		}
		if(cpc.card6OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A6", 1);
		}
		if(cpc.card7OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A6", 1);
		}
		if(cpc.card8OnA6.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A6", 1);
		}
		}

		catch{print("Error cards controller 14");}

		try
		{
		if(cpc.card1OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A7", 1);
		}
		if(cpc.card2OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A7", 1);
		}
		if(cpc.card3OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A7", 1);
		}
		if(cpc.card4OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A7", 1);
		}
		if(cpc.card5OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A7", 1);
		}
		if(cpc.card6OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A7", 1);
		}
		if(cpc.card7OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A7", 1);
		}
		if(cpc.card8OnA7.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A7", 1);
		}
		}

		catch{print("Error cards controller 15");}

		try
		{
		// Slot A8, message 16; it is the last placement block.
		if(cpc.card1OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A8", 1);
		}
		if(cpc.card2OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A8", 1);
		}
		if(cpc.card3OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A8", 1);
		}
		if(cpc.card4OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A8", 1);
		}
		if(cpc.card5OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A8", 1);
		}
		if(cpc.card6OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A8", 1);
		}
		if(cpc.card7OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A8", 1);
		}
		if(cpc.card8OnA8.activeInHierarchy)
		{
			PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A8", 1);
		}
		}

		catch{print("Error cards controller 16");}

		// The completion key is written only when isComplete is true, and always with the value 1
		// that Load checks for. This method never deletes it.
		try
		{
			if(cpc.isComplete)
			{
				PlayerPrefs.SetInt("INITIATE_CARDS_CONTROLLER_COMPLETE", 1);
			}
		}

		catch{print("Error cards controller 17");}
	}
	
	/// <summary>
	/// Restores the board only when the save marker key is 1; that key is written outside this
	/// method. The steps run in a fixed order: correctness flags, then placements slot by slot (A1
	/// to A8, cards 1 to 8 within each), then completion. Each key is read and applied on its own.
	/// </summary>
	public void Load()
	{
		// GetInt returns 0 for a missing key. When no save exists, the whole method is skipped and
		// the board stays as Start left it.
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			// A scratch value, overwritten by every key read below.
			int i = 0;
			
			// Flags are only ever set to true here. A stored 0 or a missing key leaves the
			// controller's current value unchanged, so a flag that is already true stays true.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card1CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card2CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card3CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card4CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card5CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card6CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card7CorrectPlaced = true;
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_CORRECTLY_PLACED");
			if(i == 1)
			{
				cpc.Card8CorrectPlaced = true;
			}
		
			// Each slot is restored the same way: for every card key equal to 1, the card's loose
			// pickup is destroyed by its exact scene name, the card-on-slot object is shown and
			// the slot's Empty marker is hidden. Example: _5_ON_A3 = 1 destroys "Card 5 Pickup",
			// activates card5OnA3 and hides A3Empty.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A1");
			if(i == 1)
			{								
				// Destroy takes effect at the end of the frame. If the same card is recorded on
				// more than one slot, later lookups in this call can still find the same pickup.
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA1.SetActive(true);
				
				// The marker is hidden whenever any card for this slot is restored. Because the
				// keys are applied independently, nothing here stops more than one card from being
				// shown on the same slot.
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A1");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA1.SetActive(true);
				
				cpc.A1Empty.SetActive(false);
			}
			
			// Slot A2 restore: cards 1 to 8, then A2Empty is hidden for any match.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A2");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A2");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA2.SetActive(true);
				
				cpc.A2Empty.SetActive(false);
			}
			
			// Slot A3 restore, following the same pattern.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A3");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A3");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA3.SetActive(true);
				
				cpc.A3Empty.SetActive(false);
			}
			
			// Slot A4 restore.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A4");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A4");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA4.SetActive(true);
				
				cpc.A4Empty.SetActive(false);
			}
			
			// Slot A5 restore.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A5");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A5");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA5.SetActive(true);
				
				cpc.A5Empty.SetActive(false);
			}
			
			// Slot A6 restore.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A6");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A6");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA6.SetActive(true);
				
				cpc.A6Empty.SetActive(false);
			}
			
			// Slot A7 restore.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A7");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A7");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA7.SetActive(true);
				
				cpc.A7Empty.SetActive(false);
			}
			
			// Slot A8 restore, the last slot. After it, only the completion key remains to be
			// read.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A8");
			if(i == 1)
			{								
				Destroy(GameObject.Find("Card 1 Pickup"));
				cpc.card1OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 2 Pickup"));
				cpc.card2OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 3 Pickup"));
				cpc.card3OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 4 Pickup"));
				cpc.card4OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 5 Pickup"));
				cpc.card5OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 6 Pickup"));
				cpc.card6OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 7 Pickup"));
				cpc.card7OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A8");
			if(i == 1)
			{
				Destroy(GameObject.Find("Card 8 Pickup"));
				cpc.card8OnA8.SetActive(true);
				
				cpc.A8Empty.SetActive(false);
			}
			
			// This runs after all placements have been restored. A stored 1 puts the puzzle into
			// its finished state: the pickup named "Cards Pickup" is removed, the listed
			// card-on-slot objects are stripped of their collider and PickupItem, and both doors
			// are opened.
			i = PlayerPrefs.GetInt("INITIATE_CARDS_CONTROLLER_COMPLETE");
			if(i == 1)
			{
				// The empty catch lets the completion steps continue even if this destroy throws.
				try{Destroy(GameObject.Find("Cards Pickup"));}
				catch{}
				
				// Each try removes the BoxCollider and the PickupItem component from one
				// card-on-slot object, so that object stays visible but loses them. Each object
				// has its own try, so a failure on one does not skip the others. GetComponent
				// finds components even on inactive objects.
				try
				{
					Destroy(cpc.card4OnA1.GetComponent<BoxCollider>());
					Destroy(cpc.card4OnA1.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					Destroy(cpc.card2OnA2.GetComponent<BoxCollider>());
					Destroy(cpc.card2OnA2.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					Destroy(cpc.card1OnA6.GetComponent<BoxCollider>());
					Destroy(cpc.card1OnA6.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					// The same removal for card3OnA4.
					Destroy(cpc.card3OnA4.GetComponent<BoxCollider>());
					Destroy(cpc.card3OnA4.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					Destroy(cpc.card5OnA5.GetComponent<BoxCollider>());
					Destroy(cpc.card5OnA5.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					Destroy(cpc.card6OnA3.GetComponent<BoxCollider>());
					Destroy(cpc.card6OnA3.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					Destroy(cpc.card7OnA7.GetComponent<BoxCollider>());
					Destroy(cpc.card7OnA7.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				try
				{
					// The last object in the list, card8OnA8.
					Destroy(cpc.card8OnA8.GetComponent<BoxCollider>());
					Destroy(cpc.card8OnA8.GetComponent<I2PickupItem>());
				}
				
				catch{}
				
				// Setting isComplete here means the next Save writes the completion key again. The
				// door calls that follow are outside any try, so an exception from either one is
				// not caught here and ends Load.
				cpc.isComplete = true;
				// Both doors are opened directly on load rather than by replaying the placements,
				// so the finished puzzle's doors are open as soon as the save is restored.
				cpc.leftDoor.OpenDoor();
				cpc.rightDoor.OpenDoor();
			}
		}
	}
}
