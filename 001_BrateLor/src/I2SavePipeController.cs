/*
 * Saves and restores whether a pipe has been placed. Start resets the scene to the missing-pipe
 * look. Save records the placed state from the placed pipe's visibility. Load, called after Start,
 * swaps the pipes back, removes water and vi, and marks the controller complete.
 */
using UnityEngine;

public class I2SavePipeController : MonoBehaviour
{
    public PipeController pc;

    // Start is called before the first frame update
    void Start()
    {
        // The lookup by name runs only when no PipeController was set in the Inspector.
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("PipeController").GetComponent<PipeController>();
            }
            catch
            {
                print("error getting pipe controller in " + this.gameObject.name);
            }
        }

        // Every Start shows the missing pipe. Load therefore has to run after Start, or Start
        // would hide a restored pipe again.
        pc.placedPipe.SetActive(false);
        pc.missingPipe.SetActive(true);
    }

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_PIPE_CONTROLLER_PIPE_PLACED");
        PlayerPrefs.DeleteKey("INITIATE_PIPE_CONTROLLER");

        try
        {
            // activeInHierarchy is also false when a parent of the pipe is inactive.
            if (pc.placedPipe.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_PIPE_CONTROLLER_PIPE_PLACED", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_PIPE_CONTROLLER", 0);
            }
        }
        catch
        {
            print("Error Saving Pipe Controller 1");
        }
    }

    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int pipe_i = 0;

            // Only this key is read. When it is absent, GetInt returns 0 and the puzzle is marked
            // not complete.
            pipe_i = PlayerPrefs.GetInt("INITIATE_PIPE_CONTROLLER_PIPE_PLACED");
            if (pipe_i == 1)
            {
                pc.missingPipe.SetActive(false);
                pc.placedPipe.SetActive(true);
                Destroy(pc.water);
                Destroy(pc.vi);
                pc.iscomplete = true;
            }
            else
            {
                pc.iscomplete = false;
            }
        }
    }
}
