/*
 * Base for components that build one indicator on request.
 */
using UnityEngine;

public abstract class HOIndicatorBuilder : MonoBehaviour
{
    public abstract HOIndicator GetIndicator();
}
