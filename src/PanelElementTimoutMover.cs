/*
 * Moves a panel element between two anchors in answer to focus, click, descendant-click,
 * playfield-click and focus-timeout messages, each reaction switched by a serialized flag. A move
 * toward focusInAnchor starts only when the element sits at focusOutAnchor; a move back starts
 * only when it does not. Both moves need the availability controller to report the element
 * available. The return move also needs this component to be enabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(PanelElementMover))]
[RequireComponent(typeof(PanelElementAvailabilityController))]
public class PanelElementTimoutMover : MonoBehaviour {

    [SerializeField]
    private Transform focusOutAnchor;

    [SerializeField]
    private Transform focusInAnchor;

    [SerializeField]
    private float fullDistanceMoveTime = 0.4f;

    [SerializeField]
    private bool showOnFocusIn = true;

    [SerializeField]
    private bool showOnClick;

    [SerializeField]
    private bool returnOnClick;

    [SerializeField]
    private bool showOnDescendantClick;

    [SerializeField]
    private bool returnOnDescendantClick;

    [SerializeField]
    private bool returnOnPlayfieldClick;

    private PanelElementMover mover;

    private PanelElementAvailabilityController controller;

    private void Awake() {
        mover = GetComponent<PanelElementMover>();
        // The flag is read only here, so switching returnOnPlayfieldClick on later never
        // subscribes; Panel.Instance must resolve at this point.
        if (returnOnPlayfieldClick)
            Panel.Instance.PlayfieldClick += OnPlayfieldClick;
    }

    private void OnPlayfieldClick(object sender, EventArgs e) {
        // The flag is checked again, so switching it off after subscribing stops these returns.
        if (returnOnPlayfieldClick && !IsInFocusedPosition())
            MoveToUnfocusedPosition();
    }

    private void OnDescendantFocusIn() {
        OnFocusIn();
    }

    private void OnFocusIn() {
        if (showOnFocusIn && IsInFocusedPosition()) {
            MoveToFocusedPosition();
        }
    }

    private void OnClickBegin() {
        if (showOnClick && IsInFocusedPosition()) {
            MoveToFocusedPosition();
        }

        if (returnOnClick && !IsInFocusedPosition()) {
            MoveToUnfocusedPosition();
        }
    }

    private void OnDescendantClickBegin() {
        if (showOnDescendantClick && IsInFocusedPosition()) {
            MoveToFocusedPosition();
        }

        if (returnOnDescendantClick && !IsInFocusedPosition()) {
            MoveToUnfocusedPosition();
        }
    }

    /// <summary>
    /// A timeout always tries the return move, whatever the flags or the current position.
    /// </summary>
    private void OnFocusTimeout() {
        MoveToUnfocusedPosition();
    }

    public void MoveToFocusedPosition() {
        var availController = GetComponent<PanelElementAvailabilityController>();
        if (availController.IsElementAvailable) {
            mover.SetCurrentTarget(focusInAnchor);
            // The same duration is used whatever distance is left to travel.
            mover.StartMovingToCurrentTarget(fullDistanceMoveTime);
        }
    }

    private bool IsInFocusedPosition() {
        // True only when the mover rests at focusOutAnchor, within Unity's small Vector3 equality
        // tolerance, so it is false while the element is moving.
        return mover.transform.position == focusOutAnchor.position;
    }

    public void MoveToUnfocusedPosition() {
        var availController = GetComponent<PanelElementAvailabilityController>();
        // Only the return move checks enabled; the move toward focusInAnchor ignores it.
        if (enabled && availController.IsElementAvailable) {
            mover.SetCurrentTarget(focusOutAnchor);
            mover.StartMovingToCurrentTarget(fullDistanceMoveTime);
        }
    }
}
