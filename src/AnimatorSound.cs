/*
 * Plays and stops sounds in reaction to the enter, update and exit messages that a
 * StateMachineEventsProxy sends to this object, and ignores messages whose proxy Name differs from
 * proxyName. Entering plays onEnterPlayer and exiting plays onExitPlayer, each optionally stopping
 * the other player first.
 */
using UnityEngine;

public class AnimatorSound : MonoBehaviour
{
    [SerializeField] string proxyName;
    [SerializeField] AudioSourcePlayer onEnterPlayer;
    [SerializeField] bool stopExitPlayer;
    [SerializeField] AudioSourcePlayer onExitPlayer;
    [SerializeField] bool stopEnterPlayer;
    [SerializeField] bool syncCycledSound = true;
    int prevCircleCounter;

    void OnAnimatorStateEnter(StateMachineEventsProxy stateMachineEventsProxy)
    {
        if (stateMachineEventsProxy.Name != proxyName) return;
        if (stopExitPlayer && onExitPlayer != null) onExitPlayer.Stop();
        if (onEnterPlayer != null) onEnterPlayer.Play();
    }

    void OnAnimatorStateUpdate(StateMachineEventsProxy stateMachineEventsProxy)
    {
        if (!syncCycledSound || stateMachineEventsProxy.Name != proxyName || onEnterPlayer == null) return;
        // Casting normalizedTime to int counts completed loops, e.g. 2.4 gives 2. When that count
        // changes, the enter sound restarts, so a looping state replays it each cycle. The counter
        // starts at 0, so there is no replay during the first pass.
        int curCircle = (int)stateMachineEventsProxy.StateInfo.normalizedTime;
        if (prevCircleCounter != curCircle)
        {
            onEnterPlayer.Play();
            prevCircleCounter = curCircle;
        }
    }

    void OnAnimatorStateExit(StateMachineEventsProxy stateMachineEventsProxy)
    {
        if (stateMachineEventsProxy.Name != proxyName) return;
        if (stopEnterPlayer && onEnterPlayer != null) onEnterPlayer.Stop();
        if (onExitPlayer != null) onExitPlayer.Play();
    }
}
