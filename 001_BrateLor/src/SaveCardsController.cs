/*
 * Saves and restores a board of eight numbered cards spread over eight slots, A1 to A8, as
 * PlayerPrefs integer keys, working on the scene objects held by a CardPlaceController that is
 * found by name. Start resets the view so that no card is shown and every slot's Empty marker is
 * visible. Save clears the 64 card-on-slot keys, writes each card's correct-placement flag as 1 or
 * 0, writes a 1 for every card-on-slot object active in the hierarchy, and sets a completion key
 * when the controller reports completion. Load runs only when a saved-game key holds 1 and replays
 * those keys onto the reset board. For each saved card it removes the matching pickup object,
 * shows the card on its slot and hides that slot's Empty marker, and on completion it also locks
 * the placed cards and opens both doors. Load depends on Start having run first, because Start
 * fills cpc and would otherwise hide every card that Load showed.
 */
using UnityEngine;

public class SaveCardsController : MonoBehaviour {
	/// <summary>
	/// Start assigns this by name lookup, so any value set before Start runs is replaced. Save and
	/// Load reach every card object, placement flag, isComplete and both doors through it.
	/// </summary>
	public CardPlaceController cpc;
	// Use this for initialization
	void Start () {
		// GameObject.Find looks only at active objects and needs the exact name. If nothing
		// matches, calling GetComponent on the null result throws, Start stops here, and no card
		// is hidden.
		cpc = GameObject.Find ("CardPlaceController").GetComponent<CardPlaceController> ();
		// Each slot gets the same two steps. Its eight card objects, one per card number, are
		// deactivated, and then its Empty marker is activated, so the slot shows nothing placed.
		cpc.card1OnA1.SetActive (false);
		cpc.card2OnA1.SetActive (false);
		cpc.card3OnA1.SetActive (false);
		cpc.card4OnA1.SetActive (false);
		cpc.card5OnA1.SetActive (false);
		cpc.card6OnA1.SetActive (false);
		cpc.card7OnA1.SetActive (false);
		cpc.card8OnA1.SetActive (false);
		// The Empty marker stands in for a slot with no card. Load switches it off as soon as any
		// card is restored onto A1.
		cpc.A1Empty.SetActive (true);
		// Slot A2 repeats the A1 steps with its own card objects and marker. The blocks after it
		// do the same for A3 through A8 in order.
		cpc.card1OnA2.SetActive (false);
		cpc.card2OnA2.SetActive (false);
		cpc.card3OnA2.SetActive (false);
		cpc.card4OnA2.SetActive (false);
		cpc.card5OnA2.SetActive (false);
		cpc.card6OnA2.SetActive (false);
		cpc.card7OnA2.SetActive (false);
		cpc.card8OnA2.SetActive (false);
		cpc.A2Empty.SetActive (true);
		cpc.card1OnA3.SetActive (false);
		cpc.card2OnA3.SetActive (false);
		cpc.card3OnA3.SetActive (false);
		cpc.card4OnA3.SetActive (false);
		cpc.card5OnA3.SetActive (false);
		cpc.card6OnA3.SetActive (false);
		cpc.card7OnA3.SetActive (false);
		cpc.card8OnA3.SetActive (false);
		cpc.A3Empty.SetActive (true);
		cpc.card1OnA4.SetActive (false);
		cpc.card2OnA4.SetActive (false);
		cpc.card3OnA4.SetActive (false);
		cpc.card4OnA4.SetActive (false);
		cpc.card5OnA4.SetActive (false);
		cpc.card6OnA4.SetActive (false);
		cpc.card7OnA4.SetActive (false);
		cpc.card8OnA4.SetActive (false);
		cpc.A4Empty.SetActive (true);
		cpc.card1OnA5.SetActive (false);
		cpc.card2OnA5.SetActive (false);
		cpc.card3OnA5.SetActive (false);
		cpc.card4OnA5.SetActive (false);
		cpc.card5OnA5.SetActive (false);
		cpc.card6OnA5.SetActive (false);
		cpc.card7OnA5.SetActive (false);
		cpc.card8OnA5.SetActive (false);
		cpc.A5Empty.SetActive (true);
		cpc.card1OnA6.SetActive (false);
		cpc.card2OnA6.SetActive (false);
		cpc.card3OnA6.SetActive (false);
		cpc.card4OnA6.SetActive (false);
		cpc.card5OnA6.SetActive (false);
		cpc.card6OnA6.SetActive (false);
		cpc.card7OnA6.SetActive (false);
		cpc.card8OnA6.SetActive (false);
		cpc.A6Empty.SetActive (true);
		cpc.card1OnA7.SetActive (false);
		cpc.card2OnA7.SetActive (false);
		cpc.card3OnA7.SetActive (false);
		cpc.card4OnA7.SetActive (false);
		cpc.card5OnA7.SetActive (false);
		cpc.card6OnA7.SetActive (false);
		cpc.card7OnA7.SetActive (false);
		cpc.card8OnA7.SetActive (false);
		cpc.A7Empty.SetActive (true);
		cpc.card1OnA8.SetActive (false);
		cpc.card2OnA8.SetActive (false);
		cpc.card3OnA8.SetActive (false);
		cpc.card4OnA8.SetActive (false);
		cpc.card5OnA8.SetActive (false);
		cpc.card6OnA8.SetActive (false);
		cpc.card7OnA8.SetActive (false);
		cpc.card8OnA8.SetActive (false);
		// After this line all 64 card-on-slot objects are inactive and all eight Empty markers are
		// active. Load builds on exactly this state, since it only switches cards on and markers
		// off and never the reverse.
		cpc.A8Empty.SetActive (true);
	}

	/// <summary>
	/// Save writes the current board into PlayerPrefs in four stages: delete every position key,
	/// write the eight placement flags, write a 1 for each active card-on-slot object, then mark
	/// completion. Each read of cpc sits in its own try block, so one failing read prints a
	/// numbered message and the later blocks still run.
	/// </summary>
	public void Save()
	{
		// Position keys are deleted first because the position stage below only ever writes 1 and
		// never 0. For example, if card 3 sat on A5 at an earlier save and is now on A2, deleting
		// CARD_3_ON_A5 here is what stops Load from showing card 3 on both slots. These deletions
		// do not touch cpc, so they run even when cpc is null.
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A1");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A2");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A3");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A4");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A5");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A6");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A7");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A8");
		PlayerPrefs.DeleteKey ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A8");

		//##########################
		//CORRECT PLACED CARDS
		//##########################
		try
		{
			// If cpc is null, this block and each of the sixteen after it throw and print their
			// own message. Save then returns normally, with the position keys already deleted and
			// nothing new written.
			if(cpc.Card1CorrectPlaced)
			{
				// Unlike the position keys, each placement flag is written on both branches, as 1
				// or 0. Every save therefore overwrites the previous value for all eight cards.
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			// Messages 1 to 8 match card numbers 1 to 8, messages 9 to 16 match slots A1 to A8,
			// and message 17 covers completion. The number in the log shows which block failed.
			print("Error cards controller 1");
		}
		try
		{
			if(cpc.Card2CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 2");
		}
		try
		{
			if(cpc.Card3CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 3");
		}
		try
		{
			if(cpc.Card4CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 4");
		}
		try
		{
			if(cpc.Card5CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 5");
		}
		try
		{
			if(cpc.Card6CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 6");
		}
		try
		{
			if(cpc.Card7CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 7");
		}
		try
		{
			if(cpc.Card8CorrectPlaced)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_CORRECTLY_PLACED", 1);
			}
			else
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_CORRECTLY_PLACED", 0);
			}
		}
		catch
		{
			print("Error cards controller 8");
		}

		//CARDS ON A1
		try
		{
			// activeInHierarchy is true only when the object and all its parents are active, so a
			// card under an inactive parent is saved as absent. Eight checks share one try: if one
			// card object throws, for example because it was destroyed, the checks after it for
			// this slot are skipped, while the other slots are still saved.
			if(cpc.card1OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A1", 1);
			}
			if(cpc.card2OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A1", 1);
			}
			if(cpc.card3OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A1", 1);
			}
			if(cpc.card4OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A1", 1);
			}
			if(cpc.card5OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A1", 1);
			}
			if(cpc.card6OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A1", 1);
			}
			if(cpc.card7OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A1", 1);
			}
			// Nothing is written for an inactive card. Its key stays deleted from the top of Save
			// and reads back as 0 in Load.
			if(cpc.card8OnA1.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A1", 1);
			}
		}
		catch
		{
			// Message 9 means an exception while reading one of the eight card objects on slot A1.
			print("Error cards controller 9");
		}

		//CARDS ON A2
		try
		{
			// Slot A2 uses the A1 pattern with keys ending _ON_A2. Its failure message is 10, and
			// the later slots count up to 16 for A8.
			if(cpc.card1OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A2", 1);
			}
			if(cpc.card2OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A2", 1);
			}
			if(cpc.card3OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A2", 1);
			}
			if(cpc.card4OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A2", 1);
			}
			if(cpc.card5OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A2", 1);
			}
			if(cpc.card6OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A2", 1);
			}
			if(cpc.card7OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A2", 1);
			}
			if(cpc.card8OnA2.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A2", 1);
			}
		}
		catch
		{
			print("Error cards controller 10");
		}

		//CARDS ON A3
		try
		{
			if(cpc.card1OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A3", 1);
			}
			if(cpc.card2OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A3", 1);
			}
			if(cpc.card3OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A3", 1);
			}
			if(cpc.card4OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A3", 1);
			}
			if(cpc.card5OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A3", 1);
			}
			if(cpc.card6OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A3", 1);
			}
			if(cpc.card7OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A3", 1);
			}
			if(cpc.card8OnA3.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A3", 1);
			}
		}
		catch
		{
			print("Error cards controller 11");
		}

		//CARDS ON A4
		try
		{
			// Slot A4 uses the same pattern. Load later removes the collider and pickup script
			// from card 3 on this slot when the board is complete.
			if(cpc.card1OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A4", 1);
			}
			if(cpc.card2OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A4", 1);
			}
			if(cpc.card3OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A4", 1);
			}
			if(cpc.card4OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A4", 1);
			}
			if(cpc.card5OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A4", 1);
			}
			if(cpc.card6OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A4", 1);
			}
			if(cpc.card7OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A4", 1);
			}
			if(cpc.card8OnA4.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A4", 1);
			}
		}
		catch
		{
			print("Error cards controller 12");
		}

		//CARDS ON A5
		try
		{
			if(cpc.card1OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A5", 1);
			}
			if(cpc.card2OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A5", 1);
			}
			if(cpc.card3OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A5", 1);
			}
			if(cpc.card4OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A5", 1);
			}
			if(cpc.card5OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A5", 1);
			}
			if(cpc.card6OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A5", 1);
			}
			if(cpc.card7OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A5", 1);
			}
			if(cpc.card8OnA5.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A5", 1);
			}
		}
		catch
		{
			print("Error cards controller 13");
		}
	
		//CARDS ON A6
		try
		{
			if(cpc.card1OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A6", 1);
			}
			if(cpc.card2OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A6", 1);
			}
			if(cpc.card3OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A6", 1);
			}
			if(cpc.card4OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A6", 1);
			}
			if(cpc.card5OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A6", 1);
			}
			if(cpc.card6OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A6", 1);
			}
			if(cpc.card7OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A6", 1);
			}
			if(cpc.card8OnA6.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A6", 1);
			}
		}
		catch
		{
			print("Error cards controller 14");
		}

		//CARDS ON A7
		try
		{
			if(cpc.card1OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A7", 1);
			}
			if(cpc.card2OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A7", 1);
			}
			if(cpc.card3OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A7", 1);
			}
			if(cpc.card4OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A7", 1);
			}
			if(cpc.card5OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A7", 1);
			}
			if(cpc.card6OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A7", 1);
			}
			if(cpc.card7OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A7", 1);
			}
			if(cpc.card8OnA7.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A7", 1);
			}
		}
		catch
		{
			print("Error cards controller 15");
		}
	
		//CARDS ON A8
		try
		{
			// Slot A8 is the last position block. After it only the completion flag is left to
			// save.
			if(cpc.card1OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A8", 1);
			}
			if(cpc.card2OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A8", 1);
			}
			if(cpc.card3OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A8", 1);
			}
			if(cpc.card4OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A8", 1);
			}
			if(cpc.card5OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A8", 1);
			}
			if(cpc.card6OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A8", 1);
			}
			if(cpc.card7OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A8", 1);
			}
			if(cpc.card8OnA8.activeInHierarchy)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A8", 1);
			}
		}
		catch
		{
			// Message 16 means an exception while reading one of the card objects on slot A8.
			print("Error cards controller 16");
		}

		try
		{
			// The completion key is written only when isComplete is true. Save has no branch that
			// sets it to 0 or deletes it, so once set it stays 1 across later saves.
			if(cpc.isComplete)
			{
				PlayerPrefs.SetInt ("INITIATE_CARDS_CONTROLLER_COMPLETE", 1);
			}
		}
		catch
		{
			print("Error cards controller 17");
		}
	}

	/// <summary>
	/// Load reads in the same order Save writes: placement flags, then slots A1 to A8, then
	/// completion. Every key is compared against exactly 1, and any other value, including the 0
	/// that GetInt returns for a missing key, leaves the scene unchanged for that entry.
	/// </summary>
	public void Load()
	{
		// GetInt returns 0 when the key is absent, so Load does nothing on a device with no record
		// of a saved game. This class reads this key but never writes it.
		if (PlayerPrefs.GetInt ("INITIATE_HAS_SAVED_GAME") == 1)
		{
			// One variable is reused for every key read below. Each read replaces its value before
			// the value is tested.
			int loader = 0;

			//LOAD CORRECTLY PLACED CARDS
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_CORRECTLY_PLACED");
			// The flag is only ever raised to true here. A stored 0 leaves whatever value cpc
			// already holds, so Load never clears a placement flag.
			if(loader == 1)
			{
				cpc.Card1CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card2CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card3CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card4CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card5CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card6CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card7CorrectPlaced = true;
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_CORRECTLY_PLACED");
			if(loader == 1)
			{
				cpc.Card8CorrectPlaced = true;
			}

			//LOAD THE CARDS ON A1
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A1");
			// Worked case: if Save found card 1 active on A1, this key is 1. Load then removes
			// "Card 1 Pickup", shows card1OnA1 and hides A1Empty, while the other seven A1 keys
			// read 0 and change nothing.
			if(loader == 1)
			{
				// The loose pickup for this card number is destroyed so the card does not exist
				// both in the world and on the slot. GameObject.Find only sees active objects with
				// this exact name.
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA1.SetActive (true);
				// Any restored card on A1 hides the marker. Load never reactivates it, so one
				// saved card is enough to keep A1 looking filled.
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA1.SetActive (true);
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA1.SetActive (true);
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA1.SetActive (true);
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA1.SetActive (true);
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA1.SetActive (true);
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA1.SetActive (true);
				cpc.A1Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A1");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA1.SetActive (true);
				// All eight cards run the same three steps for A1, differing only in the card
				// number used in the key, the pickup name and the card object.
				cpc.A1Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A2
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A2");
			// Slot A2 repeats the A1 sequence with its own keys, card objects and A2Empty marker.
			// The blocks up to A8 follow in order.
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A2");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA2.SetActive (true);
				cpc.A2Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A3
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A3");
			// On A3, card 6 is one of the pairs that the completion branch later locks in place.
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A3");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA3.SetActive (true);
				cpc.A3Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A4
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A4");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA4.SetActive (true);
				cpc.A4Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A5
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A5");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA5.SetActive (true);
				cpc.A5Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A6
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A6");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA6.SetActive (true);
				cpc.A6Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A7
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A7");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA7.SetActive (true);
				cpc.A7Empty.SetActive (false);
			}

			//LOAD THE CARDS ON A8
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_1_ON_A8");
			// Slot A8 is the last slot restored. Only the completion check follows it.
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 1 Pickup"));
				cpc.card1OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_2_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 2 Pickup"));
				cpc.card2OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_3_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 3 Pickup"));
				cpc.card3OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_4_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 4 Pickup"));
				cpc.card4OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_5_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 5 Pickup"));
				cpc.card5OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_6_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 6 Pickup"));
				cpc.card6OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_7_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 7 Pickup"));
				cpc.card7OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_CARD_8_ON_A8");
			if(loader == 1)
			{
				Destroy(GameObject.Find ("Card 8 Pickup"));
				cpc.card8OnA8.SetActive (true);
				cpc.A8Empty.SetActive (false);
			}

			//Check if completed
			loader = PlayerPrefs.GetInt ("INITIATE_CARDS_CONTROLLER_COMPLETE");
			// Completion is restored only after every card is back in place. That order matters,
			// because the steps below remove components from card objects that the slot blocks
			// above have just activated.
			if(loader == 1)
			{
				try
				{
					// The shared pickup object is removed by name. The catch is empty, so any
					// exception here is ignored silently, unlike Save, which prints a message.
					Destroy (GameObject.Find ("Cards Pickup"));
				}
				catch
				{

				}

				//DESTROY BOXCOLLIDERS AND PICKUP SCRIPTS FOR CORRECTLY PLACED CARDS!!
				
				//CARD 4 ON A1!!
				try
				{
					// Removing the BoxCollider and PickupItem components stops this placed card
					// from being collided with or picked up again. The same is done for eight
					// fixed card-and-slot pairs: 4 on A1, 2 on A2, 6 on A3, 3 on A4, 5 on A5, 1 on
					// A6, 7 on A7 and 8 on A8. Each pair has its own empty catch, so a failure on
					// one pair does not stop the others.
					Destroy (cpc.card4OnA1.GetComponent<BoxCollider>());
					Destroy (cpc.card4OnA1.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 2 ON A2!!
				try
				{
					Destroy (cpc.card2OnA2.GetComponent<BoxCollider>());
					Destroy (cpc.card2OnA2.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 1 ON A6!!
				try
				{
					Destroy (cpc.card1OnA6.GetComponent<BoxCollider>());
					Destroy (cpc.card1OnA6.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 3 ON A4!!
				try
				{
					Destroy (cpc.card3OnA4.GetComponent<BoxCollider>());
					Destroy (cpc.card3OnA4.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 5 ON A5!!
				try
				{
					Destroy (cpc.card5OnA5.GetComponent<BoxCollider>());
					Destroy (cpc.card5OnA5.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 6 ON A3!!
				try
				{
					Destroy (cpc.card6OnA3.GetComponent<BoxCollider>());
					Destroy (cpc.card6OnA3.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 7 ON A7!!
				try
				{
					Destroy (cpc.card7OnA7.GetComponent<BoxCollider>());
					Destroy (cpc.card7OnA7.GetComponent<PickupItem>());
				}
				catch
				{
					
				}
				//CARD 8 ON A8!!
				try
				{
					Destroy (cpc.card8OnA8.GetComponent<BoxCollider>());
					Destroy (cpc.card8OnA8.GetComponent<PickupItem>());
				}
				catch
				{
					
				}

				// This flag is set after the cards are locked. If Save runs again later in the
				// session, it writes the completion key once more.
				cpc.isComplete = true;
				// Both door calls sit outside any try block. An exception from either one leaves
				// Load, and if the left door throws, the right door is not opened.
				cpc.leftDoor.OpenDoor ();
				cpc.rightDoor.OpenDoor ();
			}
		}
	}
}
