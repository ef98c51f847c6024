/*
 * On click, assigns the chosen control mode to the referenced availability controller.
 */
using UnityEngine;

	public class ManualPanelElementTest : MonoBehaviour
    { 
        public PanelElementAvailabilityController element;
        public PanelElementAvailabilityController.ControlMode mode;

        void OnClickBegin()
        {
            element.Mode = mode;
        }
    }
