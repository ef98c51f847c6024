/*
 * Wraps a strategy guide picture's SpriteRenderer and collider; setting a sprite also resizes the
 * BoxCollider2D to the sprite's bounds, so the value must not be null.
 */
using UnityEngine;

public class StrategyGuideImage : MonoBehaviour
{
    #region [PROPS]
    public Sprite Sprite
    {
        get
        {
            return GetComponent<SpriteRenderer>().sprite;
        }

        set
        {
            GetComponent<SpriteRenderer>().sprite = value;
            //Apply resized box collider for clickable sprites.
            GetComponent<BoxCollider2D>().size = value.bounds.size;
        }
    }
    #endregion

    #region [PUBLICS]
    public void SetActive(bool isActive)
    {
        gameObject.SetActive(isActive);
    }
    #endregion
}
