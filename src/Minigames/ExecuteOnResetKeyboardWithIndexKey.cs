using UnityEngine;
using Minigames;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class ExecuteOnResetKeyboardWithIndexKey : ExecuteOnResetKeyboard
    {
        public int keyIndex;

        protected override void OnResetKeyboard(Keyboard kbd)
        {
            int index = kbd.CurrentCode.Length - 1;
            if (index < keyIndex)
                return;
            string lastValue = string.Empty + kbd.requiredCode[index];
            if (lastValue == keyValue && index == keyIndex && !kbd.IsCorrect())
            {
                SingleAction.ExecuteHolder(actionsHolder);
            }
        }
    }
}
