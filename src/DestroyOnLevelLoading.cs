/*
 * On an OnBeforeLevelLoading message, destroys this component, its game object, or both, as the
 * flags set. With both flags off it does nothing.
 */
using UnityEngine;

public class DestroyOnLevelLoading : MonoBehaviour
{
    [SerializeField]
    bool destroyComponent;
    [SerializeField]
    bool destroyGameObject=true;
    
    void OnBeforeLevelLoading()
    {
        if (destroyComponent)
            Destroy(this);
        if (destroyGameObject)
            Destroy(gameObject);
    }
}
