using UnityEngine;

public class HintedMinigame : HintedObject
{
    private Minigames.Minigame minigame;
    void Awake()
    {
        if (priority == 0)
            priority = 1100;
    }
    public override HintCandidate GetHintCandidate()
    {
        if (!GetComponent<Minigames.Minigame>().IsActive)
            return null;
        return new HintCandidate(GetHintAnchor(), GetPriority(), this);
    }
}
