/*
 * Shows a loading screen while the next scene loads in the background. Start fades in and loads
 * Main when DESCENT_HAS_SAVED_GAME is 1, or Intro otherwise, with scene activation held back. The
 * LoadLevel coroutine feeds the load progress to the slider and then releases activation.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class I2LoadingBarController : MonoBehaviour
{
    public I2FadeInOut fio;

    float f;
    int calc;

    AsyncOperation ao;
    public Slider progressBar;
    public Text precentageTextWhite;
    
    // Use this for initialization
    void Start()
    {

        Cursor.visible = false;

        fio.fadeIn = true;

        int hasSavedGame = PlayerPrefs.GetInt("DESCENT_HAS_SAVED_GAME");

        if (hasSavedGame == 1)
        {
            ao = SceneManager.LoadSceneAsync("Main");
            ao.allowSceneActivation = false;
        }
        else
        {
            ao = SceneManager.LoadSceneAsync("Intro");
            ao.allowSceneActivation = false;
            // A first run records section 0 and marks a saved game straight away, so the next
            // launch goes to Main.
            PlayerPrefs.SetInt("DESCENT_SECTION_NUMBER", 0);
            PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
        }

    


        StartCoroutine(LoadLevel());
    }

    IEnumerator LoadLevel()
    {
        while (!ao.isDone)
        {
            progressBar.value = ao.progress * 100f;

            calc = (int)(f * 100);





            // While activation is held, Unity stops progress at 0.9, so this is the point where
            // loading has finished. The slider runs from 0 to 100, so it jumps from 90 to 100
            // before activation is allowed and isDone can become true.
            if (ao.progress == 0.9f)
            {

                int introDone = PlayerPrefs.GetInt("INITIATE_PLAYED_INTRO_CUTSCENE");

                if(introDone != 1)
                {
                    try
                    {
                        GameObject.Find("Company Text Music").GetComponent<AudioSource>().Stop();
                    }
                    catch
                    {
                        print("no company text music found");
                    }
                }

                progressBar.value = 100;
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }


    /// <summary>
    /// Fades out, waits one second, then allows activation.
    /// </summary>
    IEnumerator Go()
    {
        fio.fadeOut = true;
        yield return new WaitForSeconds(1);
        ao.allowSceneActivation = true;
        yield return null;
    }
}
