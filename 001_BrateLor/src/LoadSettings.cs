using UnityEngine;
using UnityEngine.UI;

public class LoadSettings : MonoBehaviour
{
    public Camera mainCam;
    public int hasSettings; //Checks to see if the playerprefs have not been set from new (e.g., First time the user has played the game).
    public int resolutionCount; // Gets the saved resolutions saved in playerprefs to set the game at the correct resoltion. The count numbers are just alligned with dropdown menu within options to make it easy to sync them upp.
    public int textureDetailCount;
    private int fullScreen;
    private bool wasFullScreen;
    private int invert;
    private int bloom;
    private int aa;
    private int dof;
    private int vsync;
    private int flare;
    private float sensitivity = 0.4f;

    void Start()
    {
        Cursor.visible = false;
        mainCam = Camera.main;
        hasSettings = PlayerPrefs.GetInt("INITIATE_HAS_SETTINGS"); //Gets the hasSettings int from the playerprefs. 
        if (hasSettings == 0) //If the playerprefs have not been set, the DefaultSettings funtion is called to setup certain effects.(e.g., First time the user has played the game).
        {
            DefaultSettings();
        }
        else
        {
            LoadTheSettings(); //calls the loadsettings function.
        }
    }

    public void LoadTheSettings() //Loads all the saved settings.
    {
        print("--- loading settings ---");
        fullScreen = PlayerPrefs.GetInt("INITIATE_FULLSCREEN_DETAIL"); //Set the fullscreen to true if the playerprefs says
        if (fullScreen == 1)
        {
            wasFullScreen = true;
        }
        else
        {
            wasFullScreen = false;
        }

        resolutionCount = PlayerPrefs.GetInt("INITIATE_RESOLUTION"); //Sets the resolution of the game to the playerprefs resolution/count within the switch 
        switch (resolutionCount)
        {
            case 0:
                Screen.SetResolution(1920, 1080, wasFullScreen);
                break;
            case 1:
                Screen.SetResolution(1768, 992, wasFullScreen);
                break;
            case 2:
                Screen.SetResolution(1680, 1050, wasFullScreen);
                break;
            case 3:
                Screen.SetResolution(1600, 900, wasFullScreen);
                break;
            case 4:
                Screen.SetResolution(1360, 768, wasFullScreen);
                break;
            case 5:
                Screen.SetResolution(1280, 1024, wasFullScreen);
                break;
            case 6:
                Screen.SetResolution(1280, 960, wasFullScreen);
                break;
            case 7:
                Screen.SetResolution(1280, 720, wasFullScreen);
                break;
            case 8:
                Screen.SetResolution(1024, 768, wasFullScreen);
                break;
        }

        textureDetailCount = PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL"); //set the texture quality to the playerpaf count wint then finds it within the switch to set it. 
        switch (textureDetailCount)
        {
            case 0:
               QualitySettings.masterTextureLimit = 1;
                break;
            case 1:
               QualitySettings.masterTextureLimit = 1;
                break;
            case 2:
               QualitySettings.masterTextureLimit = 0;
                break;
            case 3:
               QualitySettings.masterTextureLimit = 0;
                break;
        }

        aa = PlayerPrefs.GetInt("INITIATE_AA"); //get the aa prefs and toggles it on or off depending on the prefs.
        if (aa == 1)
        {
            QualitySettings.antiAliasing = 2;
        }
        else
        {
            QualitySettings.antiAliasing = 0;
        }

        vsync = PlayerPrefs.GetInt("INITIATE_VSYNC"); //gets the vsync from prefs and toggles it on or off.
        if (vsync == 1)
        {
            QualitySettings.vSyncCount = 1;
        }
        else
        {
            QualitySettings.vSyncCount = 0;
        }
    }

    public void DefaultSettings() //sets the settings to default on the first time the user has plays. (e.g., First time the user has played the game).
    {
        print("--- default settings ---");
        //Set Defualt Fullscreen
        fullScreen = 1;
        if (fullScreen == 1)
        {
            wasFullScreen = true;
        }
        else
        {
            wasFullScreen = false;
        }

        resolutionCount = 0;//sets the resolution to be 1920 x 1080
        switch (resolutionCount)
        {
            case 0:
                Screen.SetResolution(1920, 1080, wasFullScreen);
                break;
            case 1:
                Screen.SetResolution(1768, 992, wasFullScreen);
                break;
            case 2:
                Screen.SetResolution(1680, 1050, wasFullScreen);
                break;
            case 3:
                Screen.SetResolution(1600, 900, wasFullScreen);
                break;
            case 4:
                Screen.SetResolution(1360, 768, wasFullScreen);
                break;
            case 5:
                Screen.SetResolution(1280, 1024, wasFullScreen);
                break;
            case 6:
                Screen.SetResolution(1280, 960, wasFullScreen);
                break;
            case 7:
                Screen.SetResolution(1280, 720, wasFullScreen);
                break;
            case 8:
                Screen.SetResolution(1024, 768, wasFullScreen);
                break;
        }

        textureDetailCount = 3; //sets the texture detail settings to high by the switch
        switch (textureDetailCount)
        {
            case 0:
                    QualitySettings.masterTextureLimit = 1;
                break;
            case 1:
                    QualitySettings.masterTextureLimit = 1;
                break;
            case 2:
                    QualitySettings.masterTextureLimit = 0;
                break;
            case 3:
                    QualitySettings.masterTextureLimit = 0;
                break;
        }

        aa = 1; //turns on the AA
        if (aa == 1)
        {
            try
            {
                QualitySettings.antiAliasing = 2;
            }
            catch
            { }
        }
        else
        {
            try
            {
                QualitySettings.antiAliasing = 0;
            }
            catch
            { }
        }

        vsync = 0;//turns off the vsync
        if (vsync == 1)
        {
            try
            {
                QualitySettings.vSyncCount = 1;
            }
            catch
            { }
        }
        else
        {
            try
            {
                QualitySettings.vSyncCount = 0;
            }
            catch
            { }
        }
    }
}
