/*
 * One control of a code panel (a dial or a switch). Each click while the panel is active turns it
 * to its next value, shown by the matching view, then the panel saves and checks the code. It is
 * correct when its value is CorrectValue, and it responds only while the panel is active.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class CodePanelControl : MonoBehaviour
    {
        public int ID;
        public int CorrectValue;

        // One view per value; only the view of the current value is visible.
        [SerializeField] private GameObject[] valueViews;

        private int _value;
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                for (int i = 0; i < valueViews.Length; i++)
                {
                    valueViews[i].SetVisible(i == _value);
                }
            }
        }

        public bool IsCorrect
        {
            get
            {
                return Value == CorrectValue;
            }
        }

        private CodePanel _controller;
        public CodePanel Controller
        {
            get
            {
                return _controller ?? (_controller = GetComponentInParent<CodePanel>());
            }
        }

        public void UpdateRespondableState()
        {
            this.SetRespondable(Controller.IsActive);
        }

        void OnClickBegin()
        {
            if (!Controller.IsActive)
            {
                return;
            }
            Value = (Value + 1) % valueViews.Length;
            Controller.Save();
            Controller.OnChangeFinished();
        }
    }
}
