/*
 * When a click begins, creates a copy of prefab, optionally parents it, moves it to the pointer
 * and schedules its destruction.
 */
using UnityEngine;

public class InstantiateOnClick : MonoBehaviour
{
    [SerializeField] GameObject prefab;
    [SerializeField] Transform parent;
    [SerializeField] float destroyTime;
    [SerializeField] bool setPointerPosition = true;
    
    void OnClickBegin(HitInfo hitInfo)
    {
        GameObject instance = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
        // This SetParent keeps the world position, so the instance stays at the origin until it is
        // moved.
        if (parent != null) instance.transform.SetParent(parent);
        if (setPointerPosition)
        {
            Vector3 newPosition = hitInfo.Pointer.WorldPosition;
            // The instance keeps its own depth; only x and y come from the pointer.
            newPosition.z = instance.transform.position.z;
            instance.transform.position = newPosition;
        }
        // A destroyTime of zero or less leaves the instance in place.
        if (destroyTime > 0) Destroy(instance, destroyTime);
    }
}
