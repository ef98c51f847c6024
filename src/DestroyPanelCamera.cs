/*
 * On wake, destroys its own object whenever a current playfield already exists.
 */
using UnityEngine;

public class DestroyPanelCamera : MonoBehaviour
{
    void Awake()
    {
        if( Playfield.Current != null )
        {
            Destroy( gameObject );
        }
    }
}
