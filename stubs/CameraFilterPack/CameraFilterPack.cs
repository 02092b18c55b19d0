// Stand-in for the Camera Filter Pack asset: the screen effects the game switches on its cameras.
// Nothing is drawn; each keeps the values the game sets.
using UnityEngine;

public class CameraFilterPack_FX_Glitch1 : MonoBehaviour
{
    public float Glitch = 1f;
}

public class CameraFilterPack_Real_VHS : MonoBehaviour { }

public class CameraFilterPack_AAA_Blood_Plus : MonoBehaviour
{
    public float Blood_1, Blood_2, Blood_3, Blood_4, Blood_5, Blood_6, Blood_7, Blood_8, Blood_9, Blood_10, Blood_11, Blood_12;
}

public class CameraFilterPack_AAA_WaterDrop : MonoBehaviour
{
    public float Distortion = 8f;
}

public class CameraFilterPack_Atmosphere_Rain_Pro_3D : MonoBehaviour
{
    public float Fade = 1f;
}
