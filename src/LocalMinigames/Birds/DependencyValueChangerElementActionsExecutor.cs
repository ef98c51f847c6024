/*
 * A dial that runs the action tree at actionHolders[Value] on every change, so the array needs
 * maxValue + 1 entries.
 */
using UnityEngine;

namespace LocalMinigames.Birds
{
    public class DependencyValueChangerElementActionsExecutor : DependencyValueChangerElement
    {
        [SerializeField] GameObject[] actionHolders;

        protected override void OnValueChanged()
        {
            SingleAction.ExecuteTreeHolder(actionHolders[Value]);
        }
    }
}
