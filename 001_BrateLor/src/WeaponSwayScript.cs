/*
 * Sways a hand-held light ("PlayerFlashLight" or "UVLight") a little against the mouse. Each frame
 * while enabled, the mouse axes tilt the local rotation away from the rotation it had at Start, and
 * when the mouse stops it eases back toward that rest rotation. Menus, the inventory and cutscenes
 * switch it off through enabled, which freezes the light where it is until it is enabled again.
 */
using UnityEngine;

public class WeaponSwayScript : MonoBehaviour
{
    public float amount = 2f;           //degrees of tilt per unit of mouse movement
    public float maxAmount = 5f;        //largest tilt away from the rest rotation
    public float smooth = 4f;           //how fast it follows and eases back

    private Quaternion startRotation;

    // Use this for initialization
    void Start()
    {
        startRotation = transform.localRotation;
    }

    // Update is called once per frame
    void Update()
    {
        // The light lags behind the view: turning right swings it left, looking up tips it down.
        float swayX = Mathf.Clamp(-Input.GetAxis("Mouse X") * amount, -maxAmount, maxAmount);
        float swayY = Mathf.Clamp(Input.GetAxis("Mouse Y") * amount, -maxAmount, maxAmount);

        Quaternion target = startRotation * Quaternion.Euler(swayY, swayX, 0f);
        transform.localRotation = Quaternion.Slerp(transform.localRotation, target, Time.deltaTime * smooth);
    }
}
