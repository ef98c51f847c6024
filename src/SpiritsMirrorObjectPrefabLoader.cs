/*
 * On Awake, spawns the mirror object prefab as a child and copies this object's EventWatcher event
 * ID onto it, so the spawned copy follows the same event.
 */
using UnityEngine;

public class SpiritsMirrorObjectPrefabLoader : MonoBehaviour
{
    [SerializeField]
    SpiritsMirrorObject spiritsMirrorPrefab;

    SpiritsMirrorObject prefabInstance;

    void Awake()
    {
        prefabInstance = Instantiate(spiritsMirrorPrefab, Vector3.zero, Quaternion.identity) as SpiritsMirrorObject;
        prefabInstance.transform.SetParent(transform, false);
        prefabInstance.GetComponent<GameLogic.EventWatcher>().EventID = GetComponent<GameLogic.EventWatcher>().EventID;
    }
}
