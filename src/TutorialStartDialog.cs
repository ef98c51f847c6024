/*
 * Controls the tutorial at scene start. With tutorials disabled, it marks the tutorial both
 * started and skipped and activates the root. If the tutorial was already started, it only
 * activates the root. Otherwise it blocks input through a delay and any fade, then creates the
 * mode-select dialog and hands it the root object.
 */
using System.Collections;
using UnityEngine;

public class TutorialStartDialog : MonoBehaviour
{
    [SerializeField] private GameObject tutorialRootObject;

    [SerializeField] private float delay = 1f;
    [SerializeField] private bool waitUntilFadeInactive = true;
    [SerializeField] private float additionalDelayAfterFade;

    private bool inputIsBlocked;


    private void Start()
    {
        if (!Tutorial.IsEnabled)
        {
            // Marking it started means later scene starts bypass the dialog, and marking it
            // skipped suppresses non-feature tutorial windows.
            Tutorial.Start();
            Tutorial.Skip();
            tutorialRootObject.SetActive(true);
            return;
        }

        if (Tutorial.IsStarted)
        {
            tutorialRootObject.SetActive(true);
            return;
        }

        StartCoroutine(ShowStartDialog());
    }

    private IEnumerator ShowStartDialog()
    {
        AddInputBlocker();

        if (delay > 0) yield return new WaitForSeconds(delay);

        if (waitUntilFadeInactive && Fade.Instance.IsActive)
        {
            while (Fade.Instance.IsActive) yield return null;
            if (additionalDelayAfterFade > 0) yield return new WaitForSeconds(additionalDelayAfterFade);
        }

        // Released before the dialog is created, so the dialog opens without this component's
        // block held.
        RemoveInputBlocker();

        var dialog = TutorialModeSelectDialog.Create();
        dialog.TutorialRootObject = tutorialRootObject;
    }

    private void AddInputBlocker()
    {
        if (!inputIsBlocked)
        {
            Panel.Instance.InputBlocker.AddBlock();
            Playfield.Current.InputBlocker.AddBlock();
            inputIsBlocked = true;
        }
    }

    private void RemoveInputBlocker()
    {
        if (inputIsBlocked)
        {
            Panel.Instance.InputBlocker.RemoveBlock();
            Playfield.Current.InputBlocker.RemoveBlock();
            inputIsBlocked = false;
        }
    }

    private void OnDestroy()
    {
        RemoveInputBlocker();
    }
}
