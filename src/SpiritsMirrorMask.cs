/*
 * While the mirror is dragged, each late update moves this mask onto the dragger and sets the
 * symbols corrector to the negated local position of this mask.
 */
using UnityEngine;

public class SpiritsMirrorMask : MonoBehaviour
{
    [SerializeField]
    private Transform symbolsPositionCorrector;

    private void LateUpdate()
    {
        if (SpiritsMirror.Instance != null && SpiritsMirror.Instance.IsDragging)
        {
            transform.position = SpiritsMirror.Instance.Dragger.transform.position;
            symbolsPositionCorrector.localPosition = -transform.localPosition;
        }
    }
}
