/*
 * Ties a SpriteRotator to a long action. Starting the action enables rotation, and an
 * OnAdjustingCompleted message disables it and completes the LongActionController. Auto-play sets
 * the target angle and completes the action the same way.
 */
using GameLogic;
using UnityEngine;

public class SpriteRotatorInteractive : MonoBehaviour, IAutoPlayerCustomAction
{
    void IAutoPlayerCustomAction.Execute()
    {
        var rotater = GetComponent<SpriteRotator>();
        rotater.SetToTargetAngle();
        OnAdjustingCompleted();
    }

    private void StartLongAction()
    {
        GetComponent<SpriteRotator>().enabled = true;
    }

    private void OnAdjustingCompleted()
    {
        GetComponent<SpriteRotator>().enabled = false;
        GetComponent<LongActionController>().Complete();
    }

    private void SetCompletedState()
    {
        var rotater = GetComponent<SpriteRotator>();
        rotater.SetToTargetAngle();
    }
}
