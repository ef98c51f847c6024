/*
 * Shows the sprite from a frame sequence that matches the recharge level passed in OnRecharging,
 * and swaps the sprite only when the frame index changes.
 */
using UnityEngine;

public class SequenceRecharge : MonoBehaviour {

    [SerializeField]
    private Sprite[] frames;

    private SpriteRenderer spriteRenderer;

    private int lastFrameNumber = -1;

    void OnRecharging(RechargingControl c) {
        // The level maps onto indices 0 to Length-1 with truncation. With 5 frames, a level of 0.6
        // gives (int)2.4 = 2, and only a full level of 1 reaches frame 4.
        int frameNumber = (int)(c.CurrentLevel * (frames.Length - 1));
        if (lastFrameNumber != frameNumber) {
            spriteRenderer.sprite = frames[frameNumber];
            lastFrameNumber = frameNumber;
        }
    }

    public void Awake() {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }
}
