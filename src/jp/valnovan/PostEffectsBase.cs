/*
 * Base for camera image effects. Subclasses implement CheckResources, which this base calls on
 * Start and on each OnEnable. CheckSupport tests platform capabilities and disables the component
 * through NotSupported when a need is unmet, and CreateMaterial builds or reuses a material for a
 * shader. RequireComponent guarantees the Camera that CheckSupport uses.
 */
using UnityEngine;

namespace jp.valnovan
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public abstract class PostEffectsBase : MonoBehaviour
    {
        protected PostEffectsBase()
        {
        }

        public static bool SupportHDRTextures
        {
            get
            {
                // _SupportHDRTextures is a three-state cache: 2 means not yet asked, then the
                // result is stored as 1 or 0, so SystemInfo is queried once per run.
                if (_SupportHDRTextures == 2)
                {
                    _SupportHDRTextures = (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf) ? 1 : 0);
                }

                return _SupportHDRTextures == 1;
            }
        }

        private void Start()
        {
            CheckResources();
        }

        private void OnEnable()
        {
            // isSupported is reset before each check, so a component turned off earlier is tested
            // again when re-enabled.
            isSupported = true;
            CheckResources();
        }

        protected Material CreateMaterial(Shader s, Material m2Create)
        {
            if (s == null)
            {
                return null;
            }

            // A material already built for the same supported shader is returned as is, so
            // repeated checks don't make a new material each time.
            if (m2Create != null && m2Create.shader == s && s.isSupported)
            {
                return m2Create;
            }

            if (!s.isSupported)
            {
                return null;
            }

            m2Create = new Material(s);
            m2Create.hideFlags = HideFlags.DontSave;
            if (m2Create != null)
            {
                return m2Create;
            }

            return null;
        }

        protected void NotSupported()
        {
            enabled = false;
            isSupported = false;
        }

        protected void ReportAutoDisable()
        {
            Debug.LogWarning("The image effect " + ToString() + " has been disabled as it's not supported on the current platform.");
        }

        protected bool CheckSupport(bool needDepth)
        {
            isSupported = true;

            if (!SystemInfo.supportsImageEffects || !SystemInfo.supportsRenderTextures)
            {
                NotSupported();
                return false;
            }

            if (needDepth && !SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.Depth))
            {
                NotSupported();
                return false;
            }

            if (needDepth)
            {
                // The depth flag is added with |= so any depth texture modes already set on the
                // camera stay on.
                GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
            }

            return true;
        }

        protected bool CheckSupport(bool needDepth, bool needHdr)
        {
            // The HDR overload runs the depth checks first, then tests HDR through the cached
            // property.
            if (!CheckSupport(needDepth))
            {
                return false;
            }

            if (needHdr && !SupportHDRTextures)
            {
                NotSupported();
                return false;
            }

            return true;
        }

        protected abstract bool CheckResources();

        protected bool isSupported = true;

        private static int _SupportHDRTextures = 2;
    }
}
