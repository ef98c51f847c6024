using UnityEngine;
using ObjectsExtensionMethods;
using Minigames;

namespace Minigames
{
    public class ShowSpriteWithIndexKeyDisplay : MonoBehaviour
    {
        [SerializeField]
        private string keyValue;

        [SerializeField]
        private int keyIndex;

        void OnUpdateKeyboard(Keyboard kbd)
        {
        	if(kbd.CurrentCode.Length>keyIndex)
           		this.SetVisible(kbd.CurrentCode[keyIndex]==keyValue[0]);
           	else
           		this.SetVisible(false);
        }
    }
}
