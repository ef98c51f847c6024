/*
 * Shows or hides a zone's colour according to a cheat flag. The colour captured in Awake is
 * restored on enable when highlighting is on; it is cleared when highlighting is off and on
 * disable.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
    public class ZoneHightlighter : MonoBehaviour
    {
        Color originalColor;

        void Awake()
        {
            originalColor = this.GetColor();
        }

        void OnEnable()
        {
            CheatHightLightZone(CheatsController.IsCheatZonesHightLightingOn);
        }

        void OnDisable()
        {
            this.SetColor(Color.clear);
        }

        private void CheatHightLightZone(bool isHightlighted)
        {
            if (!enabled)
                return;

            this.SetColor(isHightlighted ? originalColor : Color.clear);
        }
    }
}
