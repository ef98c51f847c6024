using UnityEngine;
using System.Collections;
using ObjectsExtensionMethods;
using Minigames;

namespace Minigames
{
    public class ButtonBasedKey : KeyboardKey
    {
        private bool isPressed;

        public override bool IsPressed
        {
            get
            {
                return isPressed;
            }
            set
            {
            	isPressed=value;
            	this.SetRespondable(!isPressed);
            	GetComponent<Button>().State=isPressed?Button.ButtonState.Selected:Button.ButtonState.Idle; 
            	StartCoroutine(ChangeButtonStateAfterUpdates());
            }
        }
        IEnumerator ChangeButtonStateAfterUpdates()
        {
        	yield return null;
            GetComponent<Button>().State=isPressed?Button.ButtonState.Selected:Button.ButtonState.Idle; 
        }
        public void OnPress()
        {
        	Press();
        }
    }
}
