// Stand-in for the Beautify image effect asset: keeps the brightness the game sets.
using UnityEngine;

namespace BeautifyEffect
{
    public class Beautify : MonoBehaviour
    {
        public float brightness = 1f;
    }
}
