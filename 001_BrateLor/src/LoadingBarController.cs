/*
 * Runs the loading screen. Start picks the scene from a saved flag, starts loading it in the
 * background with activation held back, and may wipe saved data first. LoadLevel waits four
 * seconds and then shows the load's progress on the slider each frame. Go fades the screen out and
 * then lets the loaded scene activate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingBarController : MonoBehaviour {

    public bool isDemo;
    public FadeInOut fio;
    float f;
    int calc;
    AsyncOperation ao;
    public Slider progressBar;
    public Text precentageTextWhite;
    public Text precentageTextBlack;

    void Start () 
    {
        Cursor.visible = false;
        fio.fadeIn = true;
        // A value of 1 means an earlier run already got past this screen, so saved progress is
        // kept and House loads. Otherwise saved data is cleared first, and the isDemo switch picks
        // House or Intro Cutscene.
        int seenMSD = PlayerPrefs.GetInt("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE");
        if (seenMSD == 1)
        {
            ao = SceneManager.LoadSceneAsync("House");
            // With activation turned off, the load stops short of completion and the scene stays
            // hidden until Go allows it.
            ao.allowSceneActivation = false;
        }
        else if (isDemo == true)
        {
            ClearGameData();
            ao = SceneManager.LoadSceneAsync("House");
            ao.allowSceneActivation = false;
            // The flag is written after ClearGameData because DeleteAll there would erase it.
            // Later runs then take the first branch.
            PlayerPrefs.SetInt("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE", 1);
        }
        else
        {
            ClearGameData();
            ao = SceneManager.LoadSceneAsync("Intro Cutscene");
            ao.allowSceneActivation = false;
            PlayerPrefs.SetInt("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE", 1);
        }
        StartCoroutine(LoadLevel());
    }

    IEnumerator LoadLevel() 
    {
        yield return new WaitForSeconds(4);      
        while (!ao.isDone)
        {
            progressBar.value = ao.progress * 100;
            // Unity holds progress at 0.9 while activation is disallowed, so this value means the
            // data is loaded. The bar is set to 100 because 0.9 alone would show 90.
            if (ao.progress == 0.9f)
            {
                progressBar.value = 100;
                GameObject.Find("Information Text").GetComponent<Text>().text = "Changing Level - Please Wait";
                StartCoroutine(Go());
                
            }
            yield return null;
        }
    }
    IEnumerator Go()
    {
        fio.fadeOut = true;
        yield return new WaitForSeconds(0.5f);
        ao.allowSceneActivation = true;
        yield return null;
    }

    public void ClearGameData()
    {
        // Only these display, texture, mouse, invert, bloom, AA, vsync, depth-of-field and flare
        // values are read before DeleteAll and written back afterwards, so every other saved key
        // is lost.
        int FullScreenSettings = PlayerPrefs.GetInt("INITIATE_FULLSCREEN_DETAIL");
        int ResolutionSettings = PlayerPrefs.GetInt("INITIATE_RESOLUTION");
        int TextureDetailSettings = PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL");
        float MouseSensitivitySettings = PlayerPrefs.GetFloat("INITIATE_MOUSE_SENSITIVITY_DETAIL");

        print("SSSS " + PlayerPrefs.GetInt("INITIATE_INVERT"));
        int InvertSettings = PlayerPrefs.GetInt("INITIATE_INVERT");
        int BloomSettings = PlayerPrefs.GetInt("INITIATE_BLOOM");
        int AASettings = PlayerPrefs.GetInt("INITIATE_AA");
        int VSyncSettings = PlayerPrefs.GetInt("INITIATE_VSYNC");
        int DOFSettings = PlayerPrefs.GetInt("INITIATE_DOF");
        int FlareSettings = PlayerPrefs.GetInt("INITIATE_FLARE");

        PlayerPrefs.DeleteAll();

        PlayerPrefs.SetInt("INITIATE_FULLSCREEN_DETAIL", FullScreenSettings);
        PlayerPrefs.SetInt("INITIATE_RESOLUTION", ResolutionSettings);
        PlayerPrefs.SetInt("INITIATE_TEXTURE_DETAIL", TextureDetailSettings);
        PlayerPrefs.SetFloat("INITIATE_MOUSE_SENSITIVITY_DETAIL", MouseSensitivitySettings);

        print("DDDD " + PlayerPrefs.GetInt("INITIATE_INVERT"));
        PlayerPrefs.SetInt("INITIATE_INVERT", InvertSettings);
        PlayerPrefs.SetInt("INITIATE_BLOOM", BloomSettings);
        PlayerPrefs.SetInt("INITIATE_AA", AASettings);
        PlayerPrefs.SetInt("INITIATE_VSYNC", VSyncSettings);
        PlayerPrefs.SetInt("INITIATE_DOF", DOFSettings);
        PlayerPrefs.SetInt("INITIATE_FLARE", FlareSettings);
        // Marks settings as present so that LoadSettings loads these values instead of applying
        // its defaults.
        PlayerPrefs.SetInt("INITIATE_HAS_SETTINGS", 1);
    }
}
