/*
 * Applies display and quality settings at startup. If PlayerPrefs holds no settings flag, it
 * applies fixed defaults; otherwise it reads the saved fullscreen, resolution, texture detail,
 * anti-aliasing and vsync values. Both paths map the same indices to the same Screen and
 * QualitySettings values. DefaultSettings writes nothing back to PlayerPrefs, so defaults are
 * reapplied on every start until something else saves the flag.
 */
using UnityEngine;

public class LoadInitialSettings : MonoBehaviour 
{
	public Camera mainCam;
	public int hasSettings;

	public int resolutionCount;
	public int textureDetailCount;
	int fullScreen;
	bool wasFullScreen;
	int invert;
	int bloom;
	int aa;
	int dof;
	int vsync;
	int flare;
	float sensitivity = 0.4f;
	
	void Start() 
	{
		Cursor.visible = false;
		mainCam = Camera.main;
		// GetInt returns 0 for a missing key, so a first run with nothing saved takes the default
		// path.
		hasSettings = PlayerPrefs.GetInt ("DESCENT_HAS_SETTINGS");
		if(hasSettings == 0)
		{
			DefaultSettings();
		}
		else
		{
			LoadTheSettings ();
		}
	}
	public void LoadTheSettings ()
	{
		print ("--- loading settings ---");
		fullScreen = PlayerPrefs.GetInt ("DESCENT_FULLSCREEN_DETAIL");
		if(fullScreen == 1)
		{
			wasFullScreen = true;
		}
		else
		{
			wasFullScreen = false;
		}

		// Index 0 to 8 picks a width and height, largest first. Any other stored value matches no
		// case and leaves the current resolution as it is; for example, 3 gives 1600 by 900.
		resolutionCount = PlayerPrefs.GetInt ("DESCENT_RESOLUTION");
		switch(resolutionCount)
		{
		case(0):
			Screen.SetResolution(1920, 1080, wasFullScreen);
			break;
		case(1):
			Screen.SetResolution(1768, 992, wasFullScreen);
			break;
		case(2):
			Screen.SetResolution(1680, 1050, wasFullScreen);
			break;
		case(3):
			Screen.SetResolution(1600, 900, wasFullScreen);
			break;
		case(4):
			Screen.SetResolution(1360, 768, wasFullScreen);
			break;
		case(5):
			Screen.SetResolution(1280, 1024, wasFullScreen);
			break;
		case(6):
			Screen.SetResolution(1280, 960, wasFullScreen);
			break;
		case(7):
			Screen.SetResolution(1280, 720, wasFullScreen);
			break;
		case(8):
			Screen.SetResolution(1024, 768, wasFullScreen);
			break;
		}


		textureDetailCount = PlayerPrefs.GetInt ("DESCENT_TEXTURE_DETAIL");
		// Indices 0 and 1 set masterTextureLimit to 1, dropping one mipmap level so textures load
		// at half size, while 2 and 3 use full size. Values outside 0 to 3 leave the limit
		// unchanged.
		switch(textureDetailCount)
		{
		case(0):
			QualitySettings.masterTextureLimit = 1; 
			break;
		case(1):
			QualitySettings.masterTextureLimit = 1; 
			break;
		case(2):
			QualitySettings.masterTextureLimit = 0; 
			break;
		case(3):
			QualitySettings.masterTextureLimit = 0; 
			break;
		}

		aa = PlayerPrefs.GetInt ("DESCENT_AA");
		if(aa == 1)
		{
			QualitySettings.antiAliasing = 2;
		}
		else
		{
			QualitySettings.antiAliasing = 0;
		}
		vsync = PlayerPrefs.GetInt ("DESCENT_VSYNC");
		if(vsync == 1)
		{
			QualitySettings.vSyncCount = 1;
		}
		else
		{
			QualitySettings.vSyncCount = 0;
		}
	}
	public void DefaultSettings()
	{
		print ("--- default settings ---");
		// The defaults run through the same switches with fixed values: fullscreen, index 0 (1920
		// by 1080), texture detail 3 (full size), anti-aliasing on and vsync off.
		fullScreen = 1;

		if(fullScreen == 1)
		{
			wasFullScreen = true;
		}
		else
		{
			wasFullScreen = false;
		}
		resolutionCount = 0;
		switch(resolutionCount)
		{
		case(0):
			Screen.SetResolution(1920, 1080, wasFullScreen);
			break;
		case(1):
			Screen.SetResolution(1768, 992, wasFullScreen);
			break;
		case(2):
			Screen.SetResolution(1680, 1050, wasFullScreen);
			break;
		case(3):
			Screen.SetResolution(1600, 900, wasFullScreen);
			break;
		case(4):
			Screen.SetResolution(1360, 768, wasFullScreen);
			break;
		case(5):
			Screen.SetResolution(1280, 1024, wasFullScreen);
			break;
		case(6):
			Screen.SetResolution(1280, 960, wasFullScreen);
			break;
		case(7):
			Screen.SetResolution(1280, 720, wasFullScreen);
			break;
		case(8):
			Screen.SetResolution(1024, 768, wasFullScreen);
			break;
		}

		textureDetailCount = 3;
		switch(textureDetailCount)
		{
		case(0):
			QualitySettings.masterTextureLimit = 1; 
			break;
		case(1):
			QualitySettings.masterTextureLimit = 1; 
			break;
		case(2):
			QualitySettings.masterTextureLimit = 0; 
			break;
		case(3):
			QualitySettings.masterTextureLimit = 0; 
			break;
		}
		
		aa = 1;
		if(aa == 1)
		{
			QualitySettings.antiAliasing = 2;
		}
		else
		{
			QualitySettings.antiAliasing = 0;
		}
		vsync = 0;
		if(vsync == 1)
		{
			QualitySettings.vSyncCount = 1;
		}
		else
		{
			QualitySettings.vSyncCount = 0;
		}
	}
}
