/*
 * Hidden-object item whose collection indicator is lit only while its event is completed and not
 * disabled. It refreshes the indicator on OnSetState and on completion, and applies cheat-zone
 * highlighting on Awake.
 */
using UnityEngine;
using GameLogic;

public class MoonCollectionObject : HOObject 
{
    void Awake()
    {
        CheatHightLightZone(CheatsController.IsCheatZonesHightLightingOn);
    }

    private void OnSetState()
    {
        UpdateIndicatorState();
    }

    protected override void SetCompletedState()
    {
        UpdateIndicatorState();
        base.SetCompletedState();       
    }

    private void UpdateIndicatorState()
    {
        var objIndicator = FindIndicator() as MoonCollectionIndicator;
        if (objIndicator != null)
        {
            objIndicator.SetIndicatorActive(EventWatcher.Event.IsCompleted && !EventWatcher.Event.IsDisabled());
        }        
    }
}
