/*
 * Each frame sets the animator bool to whether the spirits mirror can currently be taken.
 */
using UnityEngine;

public class SpiritsMirrorInPanelActiveAnimation : MonoBehaviour
{
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private string parameterName;

    private void Update()
    {
        animator.SetBool(parameterName, SpiritsMirror.Instance.CanBeTaken());
    }
}
