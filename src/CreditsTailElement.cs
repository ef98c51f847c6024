using UnityEngine;

public class CreditsTailElement : MonoBehaviour
{
    [SerializeField] Vector3 distanceBefore;
    [SerializeField] Vector3 distanceAfter;
    
    /// <summary>
    /// Works like CreditsLine.SetText: places this element distanceBefore past basePosition and
    /// returns the total advance.
    /// </summary>
    public Vector3 ChangePosition(Vector3 basePosition)
    {
        transform.position = basePosition + distanceBefore;
        return distanceBefore + distanceAfter;
    }
}
