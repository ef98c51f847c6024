using UnityEngine;
using System;
using ObjectsExtensionMethods;
using Minigames;

namespace Minigames
{
    public class KeyboardKey : MonoBehaviour
    {
        public string value;

        public bool stayPressed;

        public virtual bool IsPressed { get; set; }

        protected void Press()
        {
            SendMessageUpwards("OnKeyboardMinigameButtonPressed", this, SendMessageOptions.RequireReceiver);
        }

        public void UpdatePressedState(Keyboard keyboard)
        {
            IsPressed = stayPressed && keyboard.CurrentCode.Contains(value);
        }
    }
}
