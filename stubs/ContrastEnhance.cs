// Plain stand-in of the engine's standard-asset image effect ContrastEnhance: a Behaviour that can
// be turned on and off. Nothing is rendered here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ContrastEnhance : MonoBehaviour { }
}
