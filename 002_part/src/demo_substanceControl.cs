/*
 * Drives a procedural substance material from UI callbacks. Start takes the shared
 * ProceduralMaterial from the object's renderer and shows a loading panel. After that, every
 * setter writes one named procedural input and calls RebuildTextures. RebuildTextures starts
 * regeneration, shows the panel again and polls CheckLoading until the material stops processing,
 * which hides the panel. Colour setters read four Text fields holding 0–255 channel values and
 * scale them to the 0–1 range, and the sub-panel methods leave at most one settings panel visible.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class demo_substanceControl : MonoBehaviour
{
	/// <summary>
	/// Settings panels, indexed by the panelNumber passed to LoadSubPanel.
	/// </summary>
	public GameObject[] subPanels;
	public GameObject @object;
	public Renderer rend;
	/// <summary>
	/// Taken from sharedMaterial, so input changes apply to every renderer that uses this material.
	/// </summary>
	public ProceduralMaterial substance;
	public GameObject loadingPanel;
	public int baseCount;
	public int baseTotal;
	public int stampCount;
	public int stampTotal;
	/// <summary>
	/// Each colour array holds four Text components read in order as red, green, blue and alpha;
	/// with fewer than four elements, applying the colour throws.
	/// </summary>
	public GameObject[] grungeColor;
	public GameObject[] grunge2Color;
	public GameObject[] groundDirtColor;
	public GameObject[] ceilingDirtColor;
	public GameObject[] waterColor;
	public GameObject[] mossColor;
	public GameObject mainBody;

	public demo_substanceControl()
    {
        baseCount = 6;
        baseTotal = 14;
        stampCount = 2;
        stampTotal = 5;
	}

	public void Start()
	{
		// Start has to run before any setter, because every setter and CheckLoading go through
		// substance, which is assigned here.
		rend = @object.GetComponent(typeof(Renderer)) as Renderer;
		substance = (rend.sharedMaterial as ProceduralMaterial);
		// The panel is shown before the first poll so it covers the initial generation.
		loadingPanel.SetActive(true);
		// The check prevents a second polling loop if one is already scheduled; polling starts at
		// once and repeats every 0.2 seconds.
		if (!IsInvoking("CheckLoading"))
		{
			InvokeRepeating("CheckLoading", 0f, 0.2f);
		}
	}

	public void LoadSubPanel(int panelNumber)
	{
		for (int i = 0; i < subPanels.Length; i++)
		{
			subPanels[i].SetActive(false);
		}
		// All panels are hidden first so only the requested one stays visible; an index outside
		// the array throws after the others are already hidden.
		subPanels[panelNumber].SetActive(true);
	}

	public void CloseSubPanels()
	{
		for (int i = 0; i < subPanels.Length; i++)
		{
			subPanels[i].SetActive(false);
		}
	}

	public void CheckLoading()
	{
		// Logs on every poll, giving one console line per tick while loading.
		print("CheckLoading()");
		// While the material is still generating, nothing happens and polling continues.
		// CancelInvoke by name stops every scheduled CheckLoading on this component, including
		// those started by RebuildTextures.
		if (!substance.isProcessing)
		{
			loadingPanel.SetActive(false);
			CancelInvoke("CheckLoading");
		}
	}

	public void RebuildTextures()
	{
		// Applies all inputs set so far; the panel then stays up until CheckLoading sees
		// processing finish, checked every 0.1 seconds.
		substance.RebuildTextures();
		loadingPanel.SetActive(true);
		InvokeRepeating("CheckLoading", 0f, 0.1f);
	}

	public void LoadTop(int newMaterial)
	{
        print(RuntimeServices.op_Addition(RuntimeServices.op_Addition("LoadTop(", newMaterial), ")"));
		// Zero selects the default top; any other number turns the default off and is passed as a
		// float, so 3 becomes TopMaterialNumber 3.0.
		if (newMaterial == 0)
		{
			substance.SetProceduralBoolean("UseDefaultTop", true);
		}
		else
		{
			print("Do false");
			substance.SetProceduralBoolean("UseDefaultTop", false);
			substance.SetProceduralFloat("TopMaterialNumber", (float)newMaterial);
		}
		RebuildTextures();
	}

	public void LoadBottom(int newMaterial)
	{
		// Same scheme as LoadTop, applied to the bottom layer inputs.
		if (newMaterial == 0)
		{
			substance.SetProceduralBoolean("UseDefaultBottom", true);
		}
		else
		{
			substance.SetProceduralBoolean("UseDefaultBottom", false);
			substance.SetProceduralFloat("BottomMaterialNumber", (float)newMaterial);
		}
		RebuildTextures();
	}

	/// <summary>
	/// Each float setter from here on writes its value straight to one named input, with no range
	/// check, and regenerates the textures, so every slider change costs a full rebuild.
	/// </summary>
	public void StemHue(float newValue)
	{
		substance.SetProceduralFloat("MushroomStemHue", newValue);
		RebuildTextures();
	}

	public void StemContrast(float newValue)
	{
		substance.SetProceduralFloat("StemContrast", newValue);
		RebuildTextures();
	}

	public void StemSaturation(float newValue)
	{
		substance.SetProceduralFloat("MushroomStemSaturation", newValue);
		RebuildTextures();
	}

	public void StemLightness(float newValue)
	{
		substance.SetProceduralFloat("MushroomStemLightness", newValue);
		RebuildTextures();
	}

	public void StemRoughness(float newValue)
	{
		substance.SetProceduralFloat("MushroomStemRoughness", newValue);
		RebuildTextures();
	}

	public void BumpsHue(float newValue)
	{
		substance.SetProceduralFloat("HeadBumpsHue", newValue);
		RebuildTextures();
	}

	public void BumpsContrast(float newValue)
	{
		substance.SetProceduralFloat("HeadBumpsContrast", newValue);
		RebuildTextures();
	}

	public void BumpsSaturation(float newValue)
	{
		substance.SetProceduralFloat("HeadBumpsSaturation", newValue);
		RebuildTextures();
	}

	public void BumpsLightness(float newValue)
	{
		substance.SetProceduralFloat("HeadBumpsLightness", newValue);
		RebuildTextures();
	}

	public void BumpsRoughness(float newValue)
	{
		substance.SetProceduralFloat("HeadBumpsRoughness", newValue);
		RebuildTextures();
	}

	public void HeadHue(float newValue)
	{
		substance.SetProceduralFloat("HeadHue", newValue);
		RebuildTextures();
	}

	public void HeadContrast(float newValue)
	{
		substance.SetProceduralFloat("HeadContrast", newValue);
		RebuildTextures();
	}

	public void HeadSaturation(float newValue)
	{
		substance.SetProceduralFloat("HeadSaturation", newValue);
		RebuildTextures();
	}

	public void HeadLightness(float newValue)
	{
		substance.SetProceduralFloat("HeadLightness", newValue);
		RebuildTextures();
	}

	public void HeadRoughness(float newValue)
	{
		substance.SetProceduralFloat("HeadRoughness", newValue);
		RebuildTextures();
	}

	public void GrungeBalance(float newValue)
	{
		substance.SetProceduralFloat("GrungeBalance", newValue);
		RebuildTextures();
	}

	public void GrungeLevel(float newValue)
	{
		substance.SetProceduralFloat("GrungeLevel", newValue);
		RebuildTextures();
	}

	public void GrungeContrast(float newValue)
	{
		substance.SetProceduralFloat("GrungeContrast", newValue);
		RebuildTextures();
	}

	public void GrungeRoughness(float newValue)
	{
		substance.SetProceduralFloat("GrungeRoughness", newValue);
		RebuildTextures();
	}

	public void GrungeColor()
	{
        print(RuntimeServices.op_Addition("Color: ", UnityBuiltins.parseFloat(grungeColor[0].GetComponent<Text>().text)));
		print("Color: " + UnityBuiltins.parseFloat(grungeColor[1].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(grungeColor[2].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(grungeColor[3].GetComponent<Text>().text));
		// Each Text value is parsed and divided by 255, so fields holding 255, 128, 0 and 255 give
		// the colour (1, 0.502, 0, 1); the four print calls above only log the parsed values.
		substance.SetProceduralColor("GrungeColor", new Color(UnityBuiltins.parseFloat(grungeColor[0].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(grungeColor[1].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(grungeColor[2].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(grungeColor[3].GetComponent<Text>().text) / 255f));
		RebuildTextures();
	}

	public void Grunge2Balance(float newValue)
	{
		substance.SetProceduralFloat("Grunge2Balance", newValue);
		RebuildTextures();
	}

	public void Grunge2Volume(float newValue)
	{
		substance.SetProceduralFloat("Grunge2Volume", newValue);
		RebuildTextures();
	}

	public void Grunge2Contrast(float newValue)
	{
		substance.SetProceduralFloat("Grunge2Contrast", newValue);
		RebuildTextures();
	}

	public void Grunge2Roughness(float newValue)
	{
		substance.SetProceduralFloat("Grunge2Roughness", newValue);
		RebuildTextures();
	}

	public void Grunge2OffsetX(float newValue)
	{
		// The current input is read back and cast to Vector2, which keeps its y; with an offset of
		// (0.3, 0.7), a new value of 0.5 gives (0.5, 0.7).
		Vector2 procproceduralVector = (Vector2)substance.GetProceduralVector("Grunge2Offset");
		substance.SetProceduralVector("Grunge2Offset", new Vector2(newValue, procproceduralVector[1]));
		RebuildTextures();
	}

	public void Grunge2OffsetY(float newValue)
	{
		Vector2 procproceduralVector = (Vector2)substance.GetProceduralVector("Grunge2Offset");
		// Mirror of Grunge2OffsetX: x is kept and only y is replaced.
		substance.SetProceduralVector("Grunge2Offset", new Vector2(procproceduralVector[0], newValue));
		RebuildTextures();
	}

	public void Grunge2Rotation(float newValue)
	{
		substance.SetProceduralFloat("Grunge2Rotation", newValue);
		RebuildTextures();
	}

	public void Grunge2Color()
	{
        print(RuntimeServices.op_Addition("Color: ", UnityBuiltins.parseFloat(grunge2Color[0].GetComponent<Text>().text)));
		print("Color: " + UnityBuiltins.parseFloat(grunge2Color[1].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(grunge2Color[2].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(grunge2Color[3].GetComponent<Text>().text));
		// Same four-field, divide-by-255 conversion as GrungeColor.
		substance.SetProceduralColor("Grunge2Color", new Color(UnityBuiltins.parseFloat(grunge2Color[0].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(grunge2Color[1].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(grunge2Color[2].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(grunge2Color[3].GetComponent<Text>().text) / 255f));
		RebuildTextures();
	}

	public void GroundDirtLevel(float newValue)
	{
		substance.SetProceduralFloat("GroundDirtLevel", newValue);
		RebuildTextures();
	}

	public void GroundDirtContrast(float newValue)
	{
		substance.SetProceduralFloat("GroundDirtContrast", newValue);
		RebuildTextures();
	}

	public void GroundDirtHeight(float newValue)
	{
		substance.SetProceduralFloat("GroundDirtHeight", newValue);
		RebuildTextures();
	}

	public void GroundDirtRoughness(float newValue)
	{
		substance.SetProceduralFloat("GroundDirtRoughness", newValue);
		RebuildTextures();
	}

	public void GroundDirtColor()
	{
        print(RuntimeServices.op_Addition("Color: ", UnityBuiltins.parseFloat(groundDirtColor[0].GetComponent<Text>().text)));
		print("Color: " + UnityBuiltins.parseFloat(groundDirtColor[1].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(groundDirtColor[2].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(groundDirtColor[3].GetComponent<Text>().text));
		// Ground dirt colour uses the same channel order and 0–255 scaling as the other colour
		// setters.
		substance.SetProceduralColor("GroundDirtColor", new Color(UnityBuiltins.parseFloat(groundDirtColor[0].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(groundDirtColor[1].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(groundDirtColor[2].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(groundDirtColor[3].GetComponent<Text>().text) / 255f));
		RebuildTextures();
	}

	public void CeilingDirtLevel(float newValue)
	{
		substance.SetProceduralFloat("CeilingDirtLevel", newValue);
		RebuildTextures();
	}

	public void CeilingDirtContrast(float newValue)
	{
		substance.SetProceduralFloat("CeilingDirtContrast", newValue);
		RebuildTextures();
	}

	public void CeilingDirtHeight(float newValue)
	{
		substance.SetProceduralFloat("CeilingDirtHeight", newValue);
		RebuildTextures();
	}

	public void CeilingDirtRoughness(float newValue)
	{
		substance.SetProceduralFloat("CeilingDirtRoughness", newValue);
		RebuildTextures();
	}

	public void CeilingDirtColor()
	{
        print(RuntimeServices.op_Addition("Color: ", UnityBuiltins.parseFloat(ceilingDirtColor[0].GetComponent<Text>().text)));
		print("Color: " + UnityBuiltins.parseFloat(ceilingDirtColor[1].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(ceilingDirtColor[2].GetComponent<Text>().text));
		print("Color: " + UnityBuiltins.parseFloat(ceilingDirtColor[3].GetComponent<Text>().text));
		substance.SetProceduralColor("CeilingDirtColor", new Color(UnityBuiltins.parseFloat(ceilingDirtColor[0].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(ceilingDirtColor[1].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(ceilingDirtColor[2].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(ceilingDirtColor[3].GetComponent<Text>().text) / 255f));
		RebuildTextures();
	}

	public void MossColor()
	{
		substance.SetProceduralColor("SFXWaterColor", new Color(UnityBuiltins.parseFloat(waterColor[0].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(waterColor[1].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(waterColor[2].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(waterColor[3].GetComponent<Text>().text) / 255f));
		RebuildTextures();
	}

	public void WaterColor()
	{
		substance.SetProceduralColor("SFXMossColor", new Color(UnityBuiltins.parseFloat(mossColor[0].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(mossColor[1].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(mossColor[2].GetComponent<Text>().text) / 255f, UnityBuiltins.parseFloat(mossColor[3].GetComponent<Text>().text) / 255f));
		RebuildTextures();
	}

	public void MossScale(float newValue)
	{
		// The SFX setters below follow the same pattern: one float input per call, then a rebuild.
		substance.SetProceduralFloat("SFXMossScale", newValue);
		RebuildTextures();
	}

	public void Moss(float newValue)
	{
		substance.SetProceduralFloat("SFXMoss", newValue);
		RebuildTextures();
	}

	public void Snow(float newValue)
	{
		substance.SetProceduralFloat("SFXSnow", newValue);
		RebuildTextures();
	}

	public void Ice(float newValue)
	{
		substance.SetProceduralFloat("SFXIce", newValue);
		RebuildTextures();
	}

	public void WaterLevel(float newValue)
	{
		substance.SetProceduralFloat("SFXWaterLevel", newValue);
		RebuildTextures();
	}

	public void WaterDetails(float newValue)
	{
		substance.SetProceduralFloat("SFXWaterDetails", newValue);
		RebuildTextures();
	}

	public void IceDetails(float newValue)
	{
		substance.SetProceduralFloat("SFXIceDetails", newValue);
		RebuildTextures();
	}

	public void Refraction(float newValue)
	{
		substance.SetProceduralFloat("SFXRefraction", newValue);
		RebuildTextures();
	}

	public void Reflection(float newValue)
	{
		substance.SetProceduralFloat("SFXReflection", newValue);
		RebuildTextures();
	}

	public void ReflectionDistance(float newValue)
	{
		substance.SetProceduralFloat("SFXReflectionDistance", newValue);
		RebuildTextures();
	}

	public void FlowDirection(float newValue)
	{
		substance.SetProceduralFloat("SFXFlowDirection", newValue);
		RebuildTextures();
	}
}
