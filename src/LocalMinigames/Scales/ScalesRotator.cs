/*
 * Tilts the scales toward the pan with the larger group sum, both on demand and whenever the
 * minigame becomes active. The last tilt is kept in a nullable flag, so a tilt is not replayed
 * while the same side stays heavier.
 */
using UnityEngine;

using Minigames;
namespace LocalMinigames.Scales
{
    public class ScalesRotator : MonoBehaviour, ISingleAction
    {
        [SerializeField]
        Minigame minigame;
        [SerializeField]
        GameObject rotatorToLeft;
        [SerializeField]
        GameObject rotatorToRight;
        [SerializeField]
        GameObject rotatorToCenterFromLeft;
        [SerializeField]
        GameObject rotatorToCenterFromRight;
        [SerializeField]
        ValueSwapperCell leftScalepans;
        [SerializeField]
        ValueSwapperCell rightScalepans;

        /// <summary>
        /// Null until the first tilt, then true for left and false for right.
        /// </summary>
        bool? isScalesLeft;
        /// <summary>
        /// True from a centring until the next tilt.
        /// </summary>
        bool isCentred;

        void Start()
        {
            minigame.OnMinigameSetActive += (sender, e) =>
            {
                Execute();
            };
        }

        public void Execute()
        {
            if (leftScalepans.GroupSum() > rightScalepans.GroupSum())
            {
                // With sums of 5 and 3, the left holder runs once; a following call with 6 and 3
                // does nothing.
                if (isScalesLeft != true || isCentred)
                {
                    isScalesLeft = true;
                    isCentred = false;
                    SingleAction.ExecuteTreeHolder(rotatorToLeft);
                }
            }
            if (leftScalepans.GroupSum() < rightScalepans.GroupSum())
            {
                if (isScalesLeft != false || isCentred)
                {
                    isScalesLeft = false;
                    isCentred = false;
                    SingleAction.ExecuteTreeHolder(rotatorToRight);
                }
            }
            if (leftScalepans.GroupSum() == rightScalepans.GroupSum())
            {
                // Centring picks its holder by the last tilt; when there has been no tilt yet, the
                // from-right holder runs.
                if (isScalesLeft == true)
                {
                    SingleAction.ExecuteTreeHolder(rotatorToCenterFromLeft);
                }
                else
                {
                    SingleAction.ExecuteTreeHolder(rotatorToCenterFromRight);
                }
                isCentred = true;
            }
        }
    }
}
