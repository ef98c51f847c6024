/*
 * Placed on Animator states, this forwards the chosen state callbacks as OnAnimatorStateEnter,
 * OnAnimatorStateExit and OnAnimatorStateUpdate messages to the Animator's GameObject. It passes
 * itself, so receivers such as AnimatorSound can filter on Name and read the state info and layer.
 * StateInfo and LayerIndex change only for the enabled callback kinds, so they describe the most
 * recently forwarded callback.
 */
using UnityEngine;

public class StateMachineEventsProxy : StateMachineBehaviour 
{
    [SerializeField] string    proxyName;
	[SerializeField] bool      sendEnterMessage;
    [SerializeField] bool      sendExitMessage;
    [SerializeField] bool      sendUpdateMessage;
    
    public string  Name { get { return proxyName; } }
    public AnimatorStateInfo StateInfo { get; private set; } 
    public int LayerIndex { get; private set; }

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (!sendEnterMessage) return;
        // These are stored before sending, so receivers read this callback's state rather than an
        // earlier one.
        StateInfo = stateInfo;
        LayerIndex = layerIndex;
        animator.SendMessage("OnAnimatorStateEnter", this, SendMessageOptions.DontRequireReceiver);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (!sendExitMessage) return;
        StateInfo = stateInfo;
        LayerIndex = layerIndex;
        animator.SendMessage("OnAnimatorStateExit", this, SendMessageOptions.DontRequireReceiver);
    }
    
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (!sendUpdateMessage) return;
        // This runs every frame the state is active and sends a message each time; AnimatorSound
        // reads normalizedTime from it to detect loops.
        StateInfo = stateInfo;
        LayerIndex = layerIndex;
        animator.SendMessage("OnAnimatorStateUpdate", this, SendMessageOptions.DontRequireReceiver);
    }
}
