using UnityEngine;

namespace jp.valnovan.ColorBlind
{
    /// <summary>
    /// The Type-I (protanopia) colour-blindness image effect on a camera. It needs image effects and
    /// render textures, no depth; where they are missing it turns itself off and says so.
    /// </summary>
    public class ColorBlindnessSimulator : PostEffectsBase
    {
        protected override bool CheckResources()
        {
            CheckSupport(false);
            if (!isSupported)
            {
                ReportAutoDisable();
            }
            return isSupported;
        }
    }
}
