using UnityEngine;

namespace Minigames
{
    public class KeyboardMultiplier : MonoBehaviour
    {
		[SerializeField]
		private GameObject keyboardsRoot;

		public virtual void OnKeyboardMinigameButtonPressed (KeyboardKey bttn)
		{
			keyboardsRoot.BroadcastMessage("OnKeyboardMinigameButtonPressed",bttn,SendMessageOptions.DontRequireReceiver);
		}
	}
}
