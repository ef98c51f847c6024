/*
 * Places and turns a tutorial pointer, and passes its distance settings to PointerAnimation.
 */
using ObjectsExtensionMethods;
using UnityEngine;

public class TutorialPointer : MonoBehaviour
{
    public void SetDirection(GameObject targetObject)
    {
        Vector2 direction = targetObject.transform.position - (Vector3)transform.position;
        // Atan2 gives the angle from the +x axis, so a target straight above yields 90 degrees and
        // the pointer's local x axis faces the target.
        float angle = Mathf.Rad2Deg * Mathf.Atan2(direction.y, direction.x);
        transform.eulerAngles = new Vector3(0, 0, angle);
    }

    public void SetPosition(Vector2 position)
    {
        transform.localPosition = position;
    }

    public void SetAnimationParams(float baseDistance, float movingDistance)
    {
        var animation = GetComponent<PointerAnimation>();
        animation.BaseLocalPosition = baseDistance;
        animation.MovingDistance = movingDistance;
    }
}
