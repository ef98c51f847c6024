/*
 * Shows the counter as a vertical bar by setting a SpriteMask's height to the counter's share of
 * fullCounterValue times maxMaskHeight. Rises are eased in Update at fillSpeed per second. With no
 * first-value snap, the bar fills up from zero at start.
 */
using UnityEngine;

public class SpriteMaskVerticalBarCounterDisplay : MonoBehaviour
{
    [SerializeField]
    private SpriteMask mask;

    float currentMaskLevel;
    float requeredLevel;

    [SerializeField]
    float maxMaskHeight = 1;

    [SerializeField]
    float fillSpeed = 1;

    [SerializeField]
    int fullCounterValue=10;

    void SetMaskValue(float level)
    {
        level = Mathf.Clamp(level, 0, 1);
        var size = mask.size;
        // The mask size is only assigned when the height actually changes.
        if (level * maxMaskHeight != mask.size.y)
        {
            mask.size = new Vector2(size.x, level * maxMaskHeight);
        }
    }

    void DisplayDigitalValue(int counter)
    {
        // Example: counter 3 of 10 gives 0.3, and a maxMaskHeight of 2 makes the target height
        // 0.6.
        requeredLevel = Mathf.Clamp((float)counter / (float)fullCounterValue, 0, 1);
    }

    void Update()
    {
        // Only rises are animated; a lower target is taken at once by the clamp, which also stops
        // overshoot.
        if (currentMaskLevel < requeredLevel)
            currentMaskLevel += Time.deltaTime * fillSpeed;
        if (currentMaskLevel > requeredLevel)
            currentMaskLevel = requeredLevel;
        SetMaskValue(currentMaskLevel);
    }
}
