// Stand-in for Unity's Standard Assets: the image effects that the settings switch on the camera
// (Antialiasing, DepthOfField), and the CrossPlatformInput namespace, named in a using directive.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Antialiasing : MonoBehaviour { }

    public class DepthOfField : MonoBehaviour
    {
        public float focalLength = 10f, aperture = 0.5f;
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) { return Input.GetAxis(name); }
        public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }
    }
}
