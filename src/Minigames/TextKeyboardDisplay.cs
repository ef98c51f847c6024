using UnityEngine;
using UnityEngine.UI;
using Minigames;

namespace Minigames
{
    public class TextKeyboardDisplay : MonoBehaviour
    {
        public Text textField;

        void OnUpdateKeyboard(Keyboard kbd)
        {
            textField.text = kbd.CurrentCode;
        }
    }
}
