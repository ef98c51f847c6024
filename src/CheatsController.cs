using System.Linq;
using GameLogic;
using UnityEngine;
using System.Collections.Generic;

public class CheatsController : MonoBehaviour, IDebugHelpSource {

    public static bool IsCheatZonesHightLightingOn { get; private set; }

    [SerializeField]
    private bool allowZonesHighlighting = true;
    [SerializeField]
    private bool allowHOSpaceCompleting = true;
    [SerializeField]
    private bool allowHintByH = true;
    [SerializeField]
    private bool allowGlobalSkipByS = true;
    [SerializeField]
    private bool allowDebugToolApply = true;

    public bool IsDebugToolApplyOn
    {
        get { return isActiveAndEnabled && AllowDebugToolApply; }
    }

    public bool AllowDebugToolApply
    {
        get { return allowDebugToolApply; }
        set { allowDebugToolApply = value; }
    }

    private void Update() {
        if (allowZonesHighlighting && Input.GetKeyDown(KeyCode.Tab)) {
            IsCheatZonesHightLightingOn = !IsCheatZonesHightLightingOn;
            Game.BroadcastMessage("CheatHightLightZone", IsCheatZonesHightLightingOn);
        }
        if (allowHOSpaceCompleting && Input.GetKeyDown(KeyCode.Space)) {
            ClickOnHOObjects();
        }
        if (allowHintByH && Input.GetKeyDown(KeyCode.H)) {
            Game.BroadcastMessage("OnCheatHintPressed", null);
        }
        if (allowGlobalSkipByS && Input.GetKeyDown(KeyCode.S)) {
            Game.BroadcastMessage("OnCheatSkipPressed", null);
        }
    }

    private void OnDisable() {
        if (IsCheatZonesHightLightingOn) {
            IsCheatZonesHightLightingOn = false;
            Game.BroadcastMessage("CheatHightLightZone", IsCheatZonesHightLightingOn);
        }
    }

    private void ClickOnHOObjects()
    {
        if (Playfield.Current) {
            foreach (HOObject obj in Playfield.Current.GetComponentsInChildren<HOObject>())
            {
                SoftwarePointer.ClickOnce(obj.gameObject);
            }
        }
    }

    public string[] GetComponentHelp() {
        var ins = new List<string>();
        if (allowZonesHighlighting) {
            ins.Add("TAB - Hightlights active areas.");
        }
        if (allowHintByH) {
            ins.Add("H - Hint.");
        }
        if (allowGlobalSkipByS) {
            ins.Add("S - Skip (works in various places).");
        }
        if (allowHOSpaceCompleting) {
            ins.Add("Space - Click on every HO object.");
        }
        if (AllowDebugToolApply) {
            ins.Add("Find and apply tool by right mouse button.");
        }
        ins.Add(string.Empty);
        return ins.ToArray();
    }
}
