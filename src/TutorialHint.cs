/*
 * Tutorial step for the hint button. When the window opens, it disables the button, points at it,
 * recharges the hint control and may block input for a set time. When the window closes it
 * re-enables the button; if the close came from a click on the target, it discharges the control
 * and plays the hint animation on objectToHint.
 */
using GameLogic;
using UnityEngine;

[RequireComponent(typeof(TutorialController))]
public class TutorialHint : MonoBehaviour
{
    [SerializeField] private GameObject objectToHint;
    [SerializeField] private float inputBlockTimeOnShow = 0;
    private bool requireHintButtonEnable;

    private void OnTutorialWindowCreated(TutorialWindow window)
    {
        var opener = GetComponent<TutorialWindowOpener>();
        var button = Panel.Instance.GetComponentInChildren<HintButton>();

        // The button stays disabled while the window is up; requireHintButtonEnable makes both the
        // close handler and OnDestroy restore it.
        button.enabled = false;
        requireHintButtonEnable = true;

        var area = button.GetComponent<SpriteRenderer>();
        opener.TargetArea = area;
        opener.GetPointerParams(0).target = area.gameObject;

        var hintController = Panel.Instance.GetComponentInChildren<HintController>();
        var hintControl = hintController.GetComponent<RechargingControl>();
        hintControl.Recharge();

        if (inputBlockTimeOnShow != 0)
        {
            Panel.Instance.InputBlocker.AddBlock(inputBlockTimeOnShow);
            Playfield.Current.InputBlocker.AddBlock(inputBlockTimeOnShow);
        }
    }

    private void OnTutorialWindowClosed(TutorialWindow window)
    {
        if (requireHintButtonEnable) EnableHintButton(true);
        if (window.IsClosedByTargetClick) EmulateHint();
    }

    private void EmulateHint()
    {
        var hintController = Panel.Instance.GetComponentInChildren<HintController>();
        var hintControl = hintController.GetComponent<RechargingControl>();
        hintControl.Discharge();
        HintAnimation.Play(objectToHint);
    }

    private void OnDestroy()
    {
        if (requireHintButtonEnable) EnableHintButton(true);
    }

    private void EnableHintButton(bool enable)
    {
        // Panel.Instance can be null here, for example when called from OnDestroy, in which case
        // nothing is restored.
        if (Panel.Instance != null)
        {
            var button = Panel.Instance.GetComponentInChildren<HintButton>();
            button.enabled = enable;
        }
    }
}
