/*
 * Sets the sprite mask's height from the recharge level in OnRecharging, linearly from 0 to
 * maxMaskHeight, and keeps its width; with the default, a level of 0.5 gives 0.625.
 */
using UnityEngine;

public class SpriteMaskLinearRecharge : MonoBehaviour
{
    [SerializeField]
    private float maxMaskHeight = 1.25f;

    private SpriteMask mask;

    void Awake() {
        mask = GetComponent<SpriteMask>();
    }

    void OnRecharging(RechargingControl c)
    {
        var size = mask.size;
        mask.size = new Vector2(size.x, c.CurrentLevel * maxMaskHeight);
    }
}
