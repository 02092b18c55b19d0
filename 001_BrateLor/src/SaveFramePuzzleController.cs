/*
 * Saves and restores the frame puzzle's progress, meaning the number of placed pieces and a
 * completion flag, through PlayerPrefs. Start hides all three pieces, and Load turns back on as
 * many as the saved counter says. If the completion flag is 1, Load then overrides that with the
 * completed layout.
 */
using UnityEngine;

public class SaveFramePuzzleController : MonoBehaviour
{
    public FramePuzzleController fpc;
    // Start is called before the first frame update
    void Start()
    {
        // Pieces are hidden at start so that Load only has to reactivate the ones already placed.
        fpc.piece1.SetActive(false);
        fpc.piece2.SetActive(false);
        fpc.piece3.SetActive(false);
    }

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_FRAME_PUZZLE_CONTROLLER_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_FRAME_PUZZLE_CONTROLLER_PIECE_COUNTER");

        try
        {
            // Both outcomes are written, so after a successful save this key holds 0 or 1.
            if (fpc.isComplete)
            {
                PlayerPrefs.SetInt("INITIATE_FRAME_PUZZLE_CONTROLLER_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_FRAME_PUZZLE_CONTROLLER_COMPLETE", 0);
            }
        }
        catch
        {
            print("Error Saving Frame Puzzle 1");
        }
        int x = 0;

        try
        {
            x = fpc.piececounter;
            PlayerPrefs.SetInt("INITIATE_FRAME_PUZZLE_CONTROLLER_PIECE_COUNTER", x);
        }
        catch
        {
            print("Error Saving Frame Puzzle 2");
        }
        
    }

    public void Load()
    {
        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int x = 0;
            x = PlayerPrefs.GetInt("INITIATE_FRAME_PUZZLE_CONTROLLER_PIECE_COUNTER");
            // Pieces are shown cumulatively, so a counter of 2 shows pieces 1 and 2. A counter of
            // 0, or anything above 3, matches no case, leaving every piece hidden and piececounter
            // unchanged.
            switch (x)
            {
                case 1:
                    fpc.piece1.SetActive(true);
                    fpc.piececounter = 1;
                    break;
                case 2:
                    fpc.piece1.SetActive(true);
                    fpc.piece2.SetActive(true);
                    fpc.piececounter = 2;
                    break;
                case 3:
                    fpc.piece1.SetActive(true);
                    fpc.piece2.SetActive(true);
                    fpc.piece3.SetActive(true);
                    fpc.piececounter = 3;
                    break;
            }
            
            x = 0;
            x = PlayerPrefs.GetInt("INITIATE_FRAME_PUZZLE_CONTROLLER_COMPLETE");
            if (x == 1)
            {
                // The completed layout shows only piece 3, even when the counter case above
                // activated pieces 1 and 2.
                fpc.piece1.SetActive(false);
                fpc.piece2.SetActive(false);
                fpc.piece3.SetActive(true);
                // An instant relative turn of the door by -0.25 of a full turn, which is 90
                // degrees.
                iTween.RotateBy(fpc.cabinetDoor, iTween.Hash("Z", -.25F, "time", 0F));
                Destroy(fpc.box);
                Destroy(fpc.ioc);
                fpc.isComplete = true;
            }
            else
            {
                fpc.isComplete = false;
            }

        }
    }
}
