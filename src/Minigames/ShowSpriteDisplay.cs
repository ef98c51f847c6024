using UnityEngine;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class ShowSpriteDisplay : MonoBehaviour
    {
        [SerializeField]
        private string keyValue;

        void OnUpdateKeyboard(Keyboard kbd)
        {
            this.SetVisible(kbd.CurrentCode.Contains(keyValue));
        }
    }
}
