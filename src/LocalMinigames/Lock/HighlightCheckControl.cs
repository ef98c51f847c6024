/*
 * Tints its object with one of two colours to show whether a tile sits in its correct cell,
 * starting with the incorrect colour.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace LocalMinigames.Lock
{
    public class HighlightCheckControl : MonoBehaviour
    {
        [SerializeField]
        Color correctColor = new Color(1,1,1,1);
        /// <summary>
        /// Zero alpha, so by default the highlight is invisible while a tile is misplaced.
        /// </summary>
        [SerializeField]
        Color incorrectColor = new Color(1,1,1,0);

        public void SetColor(bool isCorrect)
        {
            gameObject.SetColor(isCorrect? correctColor : incorrectColor);
        }
        
        void Start()
        {
           //set incorect color
           SetColor(false);
        }
    }
}
