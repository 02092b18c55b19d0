// Stand-in for the EasyRoads3D road asset: its namespaces, named in using directives, and the
// MarkerScript on a road marker, whose material type and surface opacity SurfaceScript reads.
using UnityEngine;

namespace EasyRoads3D
{
    internal static class EasyRoads3DNamespace { }
}

namespace EasyRoads3Dv3
{
    internal static class EasyRoads3Dv3Namespace { }
}

public class MarkerScript : MonoBehaviour
{
    public RoadObjectScript objectScript = new RoadObjectScript();
}

public class RoadObjectScript
{
    public int materialType;
    public float surfaceOpacity = 1f;
}
