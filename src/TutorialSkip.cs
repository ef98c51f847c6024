/*
 * When its tutorial window is created, points the opener at the panel's skip button sprite and,
 * when inputBlockTimeOnShow is nonzero, blocks panel and playfield input for that time.
 */
using GameLogic;
using UnityEngine;

[RequireComponent(typeof(TutorialController))]
public class TutorialSkip : MonoBehaviour
{
    [SerializeField] private float inputBlockTimeOnShow = 0;

    private void OnTutorialWindowCreated(TutorialWindow window)
    {
        var opener = GetComponent<TutorialWindowOpener>();

        var button = Panel.Instance.GetComponentInChildren<SkipButton>();
        var buttonArea = button.GetComponent<SpriteRenderer>();
        opener.TargetArea = buttonArea;
        opener.GetPointerParams(0).target = buttonArea.gameObject;

        if (inputBlockTimeOnShow != 0)
        {
            Panel.Instance.InputBlocker.AddBlock(inputBlockTimeOnShow);
            Playfield.Current.InputBlocker.AddBlock(inputBlockTimeOnShow);
        }
    }
}
