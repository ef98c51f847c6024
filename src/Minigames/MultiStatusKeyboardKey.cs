using UnityEngine;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class MultiStatusKeyboardKey : KeyboardKey
    {
        [SerializeField]
        private string animatorFloatStatusParameter;

        [SerializeField]
        private int pressedStatus;

        public override bool IsPressed
        {
            get
            {
                return GetComponentInChildren<Animator>().GetFloat(animatorFloatStatusParameter) == pressedStatus;
            }
            set
            {
                this.SetRespondable(!value);
                GetComponentInChildren<Animator>().SetFloat(animatorFloatStatusParameter, value ? pressedStatus : 0);
            }
        }

        void OnClickBegin()
        {
            Press();
        }
    }
}
