using UnityEngine;

public class AutoPlayerTargetSkipper : AutoPlayerAdditionalTarget
{
    public override void Execute()
    {
        if (IsReady())
        {
            BroadcastMessage("OnCheatSkipPressed");
            Debug.LogFormat("Autoplayer: OnCheatSkipPressed broadcasted on {0}", gameObject.name);
        }
    }
}
