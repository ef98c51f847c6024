using UnityEngine;
using Minigames;

namespace Minigames
{
    public class LogKeyboardDisplay : MonoBehaviour
    {

        void OnUpdateKeyboard(Keyboard kbd)
        {
            Debug.LogFormat(gameObject, "Keyboard.CurrentCode = {0} LastPressedButton = {1}", kbd.CurrentCode, kbd.LastPressedButton);
        }
    }
}
