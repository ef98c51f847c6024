/*
 * Mover that overshoots. An animated show first travels to a momentum anchor, then on arrival
 * settles onto the available anchor over momentumTime. Distances used for timing are measured per
 * leg, so each leg's duration scales against its own segment.
 */
using ObjectsExtensionMethods;
using UnityEngine;

    public class PanelElementMomentumMover : PanelElementMover
    {
        [SerializeField] protected Transform momentumAnchor;

        [SerializeField] float momentumTime = 0.15f;
        
        public override void SetElementAvailable( bool setInstantly )
        {
            base.SetElementAvailable(setInstantly);
            // The base call has already started a move to the available anchor; when animating and
            // not already there, that move is replaced by one toward the momentum anchor.
            if (!setInstantly && (transform.localPosition != availableAnchor.localPosition))
            {
                SetCurrentTarget(momentumAnchor);
                StartMovingToCurrentTarget(moveTime);
            }
        }

        protected override float GetAnchorsDistance()
        {
            var anchorDistance = 0.0f;
            if (currentTarget == availableAnchor)
            {
                anchorDistance =
                    (availableAnchor.transform.localPosition - momentumAnchor.transform.localPosition).magnitude;
            }
            else if (currentTarget == momentumAnchor)
            {
                // The leg toward the momentum anchor is measured from the unavailable anchor,
                // where an animated show usually starts.
                anchorDistance =
                    (unavailableAnchor.transform.localPosition - momentumAnchor.transform.localPosition).magnitude;
            }
            else
            {
                anchorDistance = base.GetAnchorsDistance();
            }
            return anchorDistance;
        }

        protected override void OnArrivedToTarget()
        {
            if( currentTarget == momentumAnchor )
            {
                // This starts the second leg; arrivals at any other target fall through to the
                // base handling.
                SetCurrentTarget(availableAnchor);
                StartMovingToCurrentTarget(momentumTime);
            }
            else
            {
                base.OnArrivedToTarget();
            }
        }
    }
