/*
 * Keeps the inherited event check and animation, but at the start point it opens the
 * section-selection dialog instead of loading a level.
 */
using UnityEngine;

public class MMSelectSectionButton : MMPlayAfterAnimationButton
{
    public override void StartGame()
    {
        SelectSectionDialog.Create();
    }
}
