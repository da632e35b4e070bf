using UnityEngine;

/// <summary>
/// The MonoBehaviour that runs the static data download coroutine. StaticDataManager puts it on
/// the "StaticDataManagerDriver" object and keeps that object across scene loads.
/// </summary>
public class StaticDataManagerDriver : MonoBehaviour
{
}
