using UnityEngine;

namespace Minigames
{
    public class HintedKeyboardButton : HintedObject
    {
        private Keyboard keyboard;
        void Awake()
        {
            keyboard = GetComponentInParent<Keyboard>();
            if (priority == 0)
                priority = 1100;
        }

        public override HintCandidate GetHintCandidate()
        {
            KeyboardKey kbKey = GetComponent<KeyboardKey>();
            if (priority == 0 || !IsAvailable())
                return null;
            if (!keyboard.IsCurrentCodeCorrect())
            {
                return new HintCandidate(GetHintAnchor(), GetPriority(), this) { DischargeHint = false };
            }
            else if (keyboard.IsButtonNextCorrect(kbKey))
            {
                return base.GetHintCandidate();
            }
            return null;
        }
    }
}
