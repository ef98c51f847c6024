/*
 * Shows a rotated arrow over objects whose custom cursor name has a known direction, and falls
 * back to the plain hint animation otherwise. A static list blocks a second arrow on the same
 * object until the first is destroyed. The arrow plays for 1.5 seconds, then fades over 1.5
 * seconds and destroys itself, which removes its object from the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class HintArrowAnimation : HintAnimation
{
    /// <summary>
    /// Z rotation in degrees for each cursor name, with 0 pointing right and counterclockwise
    /// positive.
    /// </summary>
    private static Dictionary<string, float> cursorToAngleTable = new Dictionary<string, float> 
    {
        {"CursorUp",90},
        {"CursorDown",-90},
        {"CursorLeft",180},
        {"CursorRight",0},
        {"CursorLeftUp",135},
        {"CursorLeftDown",-135},
        {"CursorRightUp",45},
        {"CursorRightDown",-45},
    };

    private static List<GameObject> currentlyPlayingArrows = new List<GameObject>();
    public GameObject CurrentGameObject { get; set; }

    /// <summary>
    /// Hides the base Create so that this one returns the arrow prefab.
    /// </summary>
    public static new HintArrowAnimation Create()
    {
        return Prefabs.Instance.InstantiatePrefab<HintArrowAnimation>();
    }

    public static new void Play(GameObject gameObject)
    {
        if (currentlyPlayingArrows.Contains(gameObject))
        {
            return;
        }

        var customCursor = gameObject.GetComponent<CustomCursor>();
        if (customCursor != null && cursorToAngleTable.ContainsKey(customCursor.CursorName))
        {
            var hintArrowAnimation = Create();
            currentlyPlayingArrows.Add(gameObject);
            hintArrowAnimation.CurrentGameObject = gameObject;
            // The rotation is set before PlayAnimation, which only reparents and positions the
            // arrow.
            hintArrowAnimation.transform.eulerAngles = new Vector3(0, 0, cursorToAngleTable[customCursor.CursorName]);

            hintArrowAnimation.PlayAnimation(gameObject);
        }
        else
        {
            HintAnimation.Play(gameObject);
        }
    }

    public override void PlayAnimation(GameObject gameObject)
    {
        PlaceAnimationOverObject(gameObject);
        GetComponent<PointerAnimation>().enabled = true;

        Invoke("StopAnimation", 1.5f);
    }

    public override void PlaceAnimationOverObject(GameObject _gameObject)
    {
        base.PlaceAnimationOverObject(_gameObject);
        gameObject.SetChildrenSortingLayerName(_gameObject.GetComponent<Renderer>().sortingLayerName);
        gameObject.AddToChildrenSortingOrder(1000);
    }

    void StopAnimation()
    {
        GetComponent<PointerAnimation>().Pointer.GetComponent<SpriteRenderer>().ChangeOpacityTo(0f, 1.5f).SetFinalMessage(gameObject, "Destroy");
    }

    void Destroy()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Clears the block whenever the arrow is destroyed, not only after the fade.
    /// </summary>
    private void OnDestroy()
    {
        currentlyPlayingArrows.Remove(CurrentGameObject);
    }
}
