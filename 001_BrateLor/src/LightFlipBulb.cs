/*
 * Toggles a bulb's mesh between OnMat and OffMat and keeps isOn in step with the material shown;
 * Done forces the on state whatever the current one is.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LightFlipBulb : MonoBehaviour
{
    public bool isOn = false;
    public Material OnMat;
    public Material OffMat;
    public MeshRenderer rend;
    // Use this for initialization
    public void Start()
    {
        rend = gameObject.GetComponent<MeshRenderer>();
    }

    public void ChangeColor() {
        if (isOn == false) {
            isOn = true;
            rend.material = OnMat;
        } else {
            isOn = false;
            rend.material = OffMat;
        }
    }

    public void Done() {
                isOn = true;
                rend.material = OnMat;
    }
}
