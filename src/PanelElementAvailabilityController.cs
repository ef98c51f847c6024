/*
 * Decides whether a panel element is available from its control mode and the name of the panel's
 * current mode. It tells sibling components through SetElementAvailable or SetElementUnavailable
 * messages that carry an instant flag. The panel arrives through OnInitPanel; later changes come
 * through OnSetPanelMode or the Mode setter.
 */
using System;
using UnityEngine;

	public class PanelElementAvailabilityController : MonoBehaviour
    {
        private Panel panel;
        public bool IsElementAvailable { get; private set; }
        
        private PanelMode currentMode;

        [SerializeField]
        public string[] availableInModeNames;

        public enum ControlMode
        {
            Auto,
            AlwaysOn,
            AlwaysOff,
            Hidden
        }

        ControlMode _mode;
		public ControlMode Mode
        {
			get
            {
				return _mode;
			}
			set
            {
				_mode = value;
                // Before init there is no panel to read, so the setter only stores the mode.
                if (isInitialized)
                {
				    UpdateElementState(false);
                }
			}
		}

        bool isInitialized;
        void OnInitPanel( Panel panel )
        {
            this.panel = panel;
            // isInitialized is set afterwards so the first update always sends a message, even
            // when the state has not changed.
            UpdateElementState(setInstantly: true);
            isInitialized = true;
        }

        void OnSetPanelMode( bool setInstantly )
        {
            UpdateElementState(setInstantly);
        }

        void UpdateElementState(bool setInstantly)
        {
            currentMode = panel.CurrentMode;
            bool shouldBeAvailableNow = ShouldBeAvailable();

            // After init, a message is sent only when availability actually flips.
            if (!isInitialized || IsElementAvailable != shouldBeAvailableNow)
            {
                IsElementAvailable = shouldBeAvailableNow;
                string messageToSend = IsElementAvailable ? "SetElementAvailable" : "SetElementUnavailable";
                base.SendMessage(messageToSend, setInstantly, SendMessageOptions.DontRequireReceiver );
            }
        }

        bool ShouldBeAvailable()
        {
            if( Mode == ControlMode.AlwaysOn )
            {
                return true;
            }
            // Hidden counts as unavailable, the same as AlwaysOff.
            if( Mode == ControlMode.AlwaysOff || Mode == ControlMode.Hidden )
            {
                return false;
            }
            return ShouldBeAvailableInCurrentMode();
        }

        bool ShouldBeAvailableInCurrentMode()
        {
            // A null current mode means unavailable; names are compared by exact string match.
            return currentMode != null && Array.Exists( availableInModeNames, m => m == currentMode.Name );
        }

    }
