/*
 * Empty component reachable from the UnityToolbag add-component menu; no fields or behaviour.
 */
using UnityEngine;

namespace UnityToolbag
{
    [AddComponentMenu("UnityToolbag/SortingLayerExposed")]
    public class SortingLayerExposed : MonoBehaviour 
    {
    }
}
