/*
 * Base component for camera image effects. It builds its material lazily from a shader that a
 * subclass assigns, caches the Camera on the same object, and gives subclasses a blit helper that
 * draws the source render texture into the destination through that material. The material lives
 * only while the component is enabled: OnDisable destroys it, and the next read of material builds
 * a fresh one.
 */
namespace BrateLor.Shaders.ImageEffects
{
    using UnityEngine;

    [System.Serializable]
    [ExecuteInEditMode]
    public class IEBase : MonoBehaviour
    {
        Material _material;
        Camera _camera;

        protected Material material
        {
            get
            {
                // A destroyed Unity object compares as false, so this also rebuilds the material
                // after OnDisable. The shader must be set before material is first read.
                if (!_material)
                {
                    _material = new Material(shader);
                    _material.hideFlags = HideFlags.HideAndDontSave;
                }

                return _material;
            }
        }

        protected Shader shader { get; set; }
        protected Camera camera
        {
            get
            {
                if (!_camera)
                    _camera = GetComponent<Camera>();

                return _camera;
            }
        }

        void Awake()
        {
        
        }

        // Start is called before the first frame update
        void Start()
        {
        
        }

        // Update is called once per frame
        void Update()
        {
        
        }

        #region Engine Callbacks
        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            
        }

        protected void blit(RenderTexture source, RenderTexture destination)
        {
            Graphics.Blit(source, destination, material);
        }
        #endregion

        #region On Disable
        void OnDisable()
        {
            if (_material)
                DestroyImmediate(_material);
        }
        #endregion
    }
}
