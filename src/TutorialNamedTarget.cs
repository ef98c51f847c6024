/*
 * When its tutorial window is created, picks the TargetForTutorial whose object name equals
 * targetName, makes its sprite the opener's target area and first pointer target, and blocks panel
 * and playfield input for inputBlockTimeOnShow when that is nonzero.
 */
using GameLogic;
using UnityEngine;

[RequireComponent(typeof(TutorialController))]
public class TutorialNamedTarget : MonoBehaviour
{
    [SerializeField] private string targetName;
    [SerializeField] private float inputBlockTimeOnShow = 0;

    private void OnTutorialWindowCreated(TutorialWindow window)
    {
        var opener = GetComponent<TutorialWindowOpener>();

        var targets = FindObjectsOfType<TargetForTutorial>();
        var target = System.Array.Find(targets, (x) => { return x.name == targetName; });

        var targetArea = target.GetComponent<SpriteRenderer>();
        opener.TargetArea = targetArea;
        opener.GetPointerParams(0).target = target.gameObject;

        if (inputBlockTimeOnShow != 0)
        {
            Panel.Instance.InputBlocker.AddBlock(inputBlockTimeOnShow);
            Playfield.Current.InputBlocker.AddBlock(inputBlockTimeOnShow);
        }
    }
}
