using UnityEngine;
using ObjectsExtensionMethods;
using Minigames;

namespace Minigames
{
    public class SpriteOpacityKey : KeyboardKey
    {
        public float pressedOpacity;
        public float idleOpacity=1;
        public float changeTime;

        bool isInitialized;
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
                var op=isPressed?pressedOpacity:idleOpacity;
               	if(changeTime==0 || !isInitialized)
               		this.SetOpacity(op);
               	else
                	this.ChangeOpacityTo(op,changeTime);
                isInitialized=true;
            }
        }

        void OnClickBegin()
        {
            Press();
        }
    }
}
