using UnityEngine;
using Minigames;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class ExecuteOnResetKeyboard : MonoBehaviour
    {
        public string keyValue;
        public GameObject actionsHolder;
        void Start()
        {
            if (actionsHolder == null)
                actionsHolder = gameObject;
        }
        protected virtual void OnResetKeyboard(Keyboard kbd)
        {
            string lastValue = string.Empty + kbd.requiredCode[kbd.CurrentCode.Length - 1];
            if (lastValue == keyValue && !kbd.IsCorrect())
            {
                SingleAction.ExecuteHolder(actionsHolder);
            }
        }
    }
}
