using UnityEngine;
using ObjectsExtensionMethods;
using Minigames;
using GameLogic;

namespace Minigames
{
    public class Highlighter : MonoBehaviour
    {
        public AudioSourcePlayer selectedAudioSourcePlayer;

        private bool _isActive;
        protected bool _isFocused;

        private ISelectable _selectableItem;

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                UpdateColor();
            }
        }

        public Color invisibleColor = new Color(1, 1, 1, 0);

        public Color focusedColor = new Color(1, 1, 1, 0.3f);

        public Color selectedColor = Color.white;

        public bool allowClicksWhenActive = true;

        void Awake()
        {
            _selectableItem = GetComponent<ISelectable>();
            if (_selectableItem == null)
                _selectableItem = GetComponentInParent<ISelectable>();
        }

        protected virtual void UpdateColor()
        {
            if (_isActive)
            {
                this.SetColor(selectedColor);
            }
            else
            {
                this.SetColor((_isFocused && _selectableItem.IsSelectable()) ? focusedColor : invisibleColor);
            }
        }

        void OnFocusIn()
        {
            _isFocused = true;
            UpdateColor();
        }

        void OnFocusOut()
        {
            _isFocused = false;
            UpdateColor();
        }

        void OnClickBegin()
        {
            if (!IsActive || allowClicksWhenActive)
                _selectableItem.OnPress();

            if (selectedAudioSourcePlayer != null && IsActive)
                selectedAudioSourcePlayer.Play();
        }
    }
}
