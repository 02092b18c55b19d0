// Stand-in for Unity's Standard Assets: the image effects that the settings switch on the camera
// (Antialiasing, DepthOfField), and the CrossPlatformInput namespace, named in a using directive.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Antialiasing : MonoBehaviour { }

    public class DepthOfField : MonoBehaviour { }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    internal static class CrossPlatformInputNamespace { }
}
