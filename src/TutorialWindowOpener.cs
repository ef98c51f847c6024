/*
 * Opens a tutorial window configured from serialized fields and lifts a target sprite and its
 * children above the window's dim layer. The target's sorting layer and order are saved before
 * they are changed, and the WindowClosed handler restores them. That handler also blocks input for
 * a time that depends on how the window was closed. Listeners hear OnTutorialWindowCreated and
 * OnTutorialWindowClosed on both this object and the target.
 */
using System;
using UnityEngine;

public class TutorialWindowOpener : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer targetArea;

    [SerializeField]
    private TutorialWindow customWindowPrefab;

    [SerializeField]
    private Vector2 tutorialWindowPosition;

    [SerializeField]
    private string messageStringKey;

    [SerializeField]
    private string instructionStringKey;

    [SerializeField]
    private float blockInputOnMissclickTime;

    [SerializeField]
    private float blockInputOnTargetClickTime;

    [SerializeField]
    private PointerParams[] pointers;

    [SerializeField]
    private bool allowMissclick = true;

    [SerializeField]
    private bool enableSkipButton = true;

    [SerializeField]
    private float fadeInTime = 0.2f;

    [SerializeField]
    private float fadeOutTime = 0.2f;

    [Serializable]
    public class PointerParams
    {
        public GameObject target;
        public Vector2 position;
        public float baseDistance;
        public float movingDistance = 2;
    }

    /// <summary>
    /// Returns the entry as stored, so callers can change pointer settings before OpenWindow reads
    /// them; id must be a valid index.
    /// </summary>
    public PointerParams GetPointerParams(int id)
    {
        return pointers[id];
    }

    private int targetSortingLayerID;
    private int targetSortingOrder;
    private TutorialWindow window;

    public TutorialWindow Window
    {
        get { return window; }
    }

    public SpriteRenderer TargetArea
    {
        get { return targetArea; }
        set { targetArea = value; }
    }

    public TutorialWindow OpenWindow()
    {
        // Uses the serialized prefab when one is set; otherwise TutorialWindow.Create builds the
        // window.
        window = customWindowPrefab != null ? Instantiate(customWindowPrefab) : TutorialWindow.Create();
        SendMessage("OnTutorialWindowCreated", window, SendMessageOptions.DontRequireReceiver);

        targetSortingLayerID = TargetArea.sortingLayerID;
        TargetArea.gameObject.SetChildrenSortingLayerName(window.GetComponent<SpriteRenderer>().sortingLayerName);
        targetSortingOrder = TargetArea.sortingOrder;
        // Puts the target just below the window's own sprite; for example, window order 10 gives
        // the target order 6.
        TargetArea.sortingOrder = window.GetComponent<SpriteRenderer>().sortingOrder - 4;
        TargetArea.SendMessage("OnTutorialWindowCreated", window, SendMessageOptions.DontRequireReceiver);

        window.Position = tutorialWindowPosition;
        window.Message = GameStrings.Instance.GetString(messageStringKey);
        window.Instruction = GameStrings.Instance.GetString(instructionStringKey);
        window.AllowMissclick = allowMissclick;
        window.EnableSkipButton = enableSkipButton;
        window.FadeInTime = fadeInTime;
        window.FadeOutTime = fadeOutTime;
        for (int i = 0; i < pointers.Length; i++)
        {
            var pointer = window.AddPointer();

            pointer.SetPosition(pointers[i].position);
            pointer.SetDirection(pointers[i].target);
            pointer.SetAnimationParams(pointers[i].baseDistance, pointers[i].movingDistance);
            pointer.gameObject.SetActive(true);
        }

        // The closer component added to the target receives a reference to this window.
        var trg = TargetArea.gameObject.AddComponent<TutorialWindowCloser>();
        trg.Window = window;

        window.WindowClosed += (sender, e) =>
        {
            // Unity's null check: the target may already be destroyed by the time the window
            // closes.
            if (TargetArea != null)
            {
                TargetArea.gameObject.SetChildrenSortingLayerName(SortingLayer.IDToName(targetSortingLayerID));
                TargetArea.sortingLayerID = targetSortingLayerID;
                TargetArea.sortingOrder = targetSortingOrder;
                TargetArea.SendMessage("OnTutorialWindowClosed", window, SendMessageOptions.DontRequireReceiver);
            }

            float blockTime = 0;
            // A target click takes priority over a missclick if both flags are set; any other
            // close leaves blockTime at 0, and no block is added.
            if (window.IsClosedByTargetClick)
            {
                blockTime = blockInputOnTargetClickTime;
            }
            else if (window.IsClosedByMissclick)
            {
                blockTime = blockInputOnMissclickTime;
            }
            if (blockTime != 0)
            {
                Panel.Instance.InputBlocker.AddBlock(blockTime);
                Playfield.Current.InputBlocker.AddBlock(blockTime);
            }

            // The opener may be destroyed before the window closes; Unity's null check skips the
            // message in that case.
            if (this != null)
            {
                SendMessage("OnTutorialWindowClosed", window, SendMessageOptions.DontRequireReceiver);
            }
        };

        return window;
    }
}
