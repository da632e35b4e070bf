/*
 * Forwards Unity's per-frame Update to the manager and hosts its coroutines.
 */
using UnityEngine;

public class AssetManagerUnity : MonoBehaviour
{
    private void Update()
    {
        AssetManager.Instance.Update();
    }
}
