using UnityEngine;

namespace Minigames
{
    public class AnimatorFloatLinearPositionDisplay : MonoBehaviour
    {
        [SerializeField]
        private Animator animator;

        [SerializeField]
        private string parameterName;

        void OnValueGeneratorChanged(ChangingValueGenerator valueGenerator)
        {
            animator.SetFloat(parameterName, valueGenerator.Value);
        }
    }
}
