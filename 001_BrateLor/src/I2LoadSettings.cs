/*
 * Applies display and quality settings when the scene starts. Start hides the cursor and reads
 * INITIATE_HAS_SETTINGS from PlayerPrefs; a missing key reads as 0 and selects DefaultSettings.
 * Any other value selects LoadTheSettings, which reads saved indices for fullscreen, resolution,
 * texture detail, anti-aliasing and vsync and maps each to a Unity setting. Both paths repeat the
 * same mapping tables, so a change to one table must be made in both methods.
 */
using UnityEngine;

public class I2LoadSettings : MonoBehaviour
{

    public Camera mainCam;

    public int hasSettings;
    public int resolutionCount;
    public int textureDetailCount;

    float sensitivity = .40f;
    int fullScreen;
    bool wasFullScreen;
    int invert;
    int bloom;
    int aa;
    int dof;
    int vsync;
    int flare;

    // Use this for initialization
    void Start()
    {

        Cursor.visible = false;

        mainCam = Camera.main;

        hasSettings = PlayerPrefs.GetInt("INITIATE_HAS_SETTINGS");



        if (hasSettings == 0)
        {
            DefaultSettings();

        }
        else
        {
            LoadTheSettings();

        }


    }


    public void LoadTheSettings()
    {

        print("--- loading settings ---");

        fullScreen = PlayerPrefs.GetInt("INITIATE_FULLSCREEN_DETAIL");
        // Any stored value other than 1, including a missing key, gives windowed mode.
        if (fullScreen == 1)
        {
            wasFullScreen = true;
        }
        else
        {
            wasFullScreen = false;
        }


        resolutionCount = PlayerPrefs.GetInt("INITIATE_RESOLUTION");
        // Indices 0 to 8 pick a resolution, ordered from widest to narrowest; for example, 3 gives
        // 1600x900 with the fullscreen flag read above. Any other stored value leaves the current
        // resolution unchanged.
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


        textureDetailCount = PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL");
        // Levels 0 and 1 set masterTextureLimit to 1, so textures drop their top mip and render at
        // half width and height. Levels 2 and 3 use full-size textures, and values outside 0 to 3
        // change nothing.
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

        aa = PlayerPrefs.GetInt("INITIATE_AA");
        // A stored 1 turns on 2x multisample anti-aliasing; any other value turns anti-aliasing
        // off.
        if (aa == 1)
        {
            QualitySettings.antiAliasing = 2;
        }
        else
            QualitySettings.antiAliasing = 0;


        vsync = PlayerPrefs.GetInt("INITIATE_VSYNC");
        // A stored 1 syncs to every vertical blank; any other value disables vsync.
        if (vsync == 1)
        {
            QualitySettings.vSyncCount = 1;
        }
        else
            QualitySettings.vSyncCount = 0;
    }



    /// <summary>
    /// Applies fixed defaults: fullscreen 1920x1080, full-size textures, 2x anti-aliasing and vsync
    /// off. Nothing is written to PlayerPrefs here, so the defaults are applied again on every
    /// start until INITIATE_HAS_SETTINGS holds a nonzero value.
    /// </summary>
    public void DefaultSettings()
    {

        print("--- default settings ---");

        fullScreen = 1;
        if (fullScreen == 1)
        {
            wasFullScreen = true;
        }
        else
        {
            wasFullScreen = false;
        }


        //Resolution Default
        resolutionCount = 0;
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


        //Texture Default/Needed
        textureDetailCount = 3;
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


        //anti aliasing default
        aa = 1;
        if (aa == 1)
        {

            QualitySettings.antiAliasing = 2;

        }
        else
            QualitySettings.antiAliasing = 0;



        //vsync
        vsync = 0;
        if (vsync == 1)
        {

            QualitySettings.vSyncCount = 1;


        }
        else
            QualitySettings.vSyncCount = 0;


    }
}
