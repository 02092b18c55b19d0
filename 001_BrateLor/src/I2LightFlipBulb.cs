/*
 * Toggles a bulb mesh between OnMat and OffMat. ChangeColor flips isOn and swaps the material,
 * while Done forces the on state whatever isOn was.
 */
using UnityEngine;

public class I2LightFlipBulb : MonoBehaviour 
{
    public bool isOn;
    public Material OnMat;
    public Material OffMat;
    public MeshRenderer rend;
	// Use this for initialization
	public void Start () 
    {
        rend = gameObject.GetComponent<MeshRenderer>();
	}

    public void ChangeColor()
    {
        if (!isOn)
        {
            isOn = true;
            rend.material = OnMat;
        }
        else
        {
            isOn = false;
            rend.material = OffMat;
        }
    }
    public void Done()
    {
        isOn = true;
        rend.material = OnMat;
    }
}
