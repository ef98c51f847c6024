/*
 * Slides a panel element between an unavailable and an available anchor in local space, driven by
 * the SetElementAvailable and SetElementUnavailable messages. Instant changes snap into place.
 * Animated changes start a Mover whose finish sends OnArrivedToTarget, which sets visibility and
 * input for the anchor reached. Move durations scale with the distance left, so partial trips are
 * proportionally quicker.
 */
using ObjectsExtensionMethods;
using UnityEngine;

    public class PanelElementMover : MonoBehaviour
    {
        [SerializeField]
        protected Transform unavailableAnchor;
        [SerializeField]
        protected Transform availableAnchor;

        protected Transform currentTarget;
        
        Mover mover;

        [SerializeField]
        protected float moveTime = 0.4f;

        [SerializeField] bool hideIfUnavailable = true;

        public bool IsMoving { get { return mover != null && mover.enabled; } }

        public virtual void SetElementAvailable( bool setInstantly )
        {
            // The element is made visible before it moves so the slide-in is seen; input waits for
            // arrival unless the change is instant.
            this.SetVisible( true );

            SetCurrentTarget( availableAnchor );
            if( setInstantly )
            {
                PlaceAtCurrentTarget();
                this.SetRespondable( true );
            }
            else
            {
                StartMovingToCurrentTarget( moveTime );
            }
        }

        protected void SetElementUnavailable( bool setInstantly )
        {
            // Input is turned off at once, before the slide-out starts.
            this.SetRespondable( false );
            SetCurrentTarget( unavailableAnchor );
            // Already sitting on the unavailable anchor counts as instant, so no zero-length move
            // is started.
            if( setInstantly || transform.localPosition == unavailableAnchor.localPosition )
            {
                PlaceAtCurrentTarget();
                if( hideIfUnavailable )
                {
                    this.SetVisible( false );
                }
            }
            else
            {
                StartMovingToCurrentTarget( moveTime );
            }
        }

        public void SetCurrentTarget( Transform currentTarget )
        {
            this.currentTarget = currentTarget;
        }

        void PlaceAtCurrentTarget()
        {
            // Stops any running move so it cannot later pull the element away from the snapped
            // position.
            if ( mover != null )
            {
                mover.Stop();
            }
            
            transform.localPosition = currentTarget.localPosition;
        }


        protected virtual float GetAnchorsDistance()
        {
            var anchorsDistance = (availableAnchor.transform.localPosition - unavailableAnchor.transform.localPosition).magnitude;
            return anchorsDistance;
        }
        
        public void StartMovingToCurrentTarget(float moveTime)
        {
            var distanceToMove = (currentTarget.localPosition - transform.localPosition).magnitude;
            // Example: with moveTime 0.4, anchors 100 apart and 50 left to travel, the move takes
            // 0.2 seconds.
            float movingTime = moveTime * distanceToMove / GetAnchorsDistance();

            // Each call creates a new Mover through the MoveTo extension; only the x and y of the
            // target are passed.
            mover = (Mover)this.MoveTo(currentTarget.localPosition.x, currentTarget.localPosition.y, movingTime);
            mover.SetFinalMessage( gameObject, "OnArrivedToTarget" );
        }

        protected virtual void OnArrivedToTarget()
        {
            // Arriving at any other target does nothing here.
            if( currentTarget == unavailableAnchor )
            {
                this.SetRespondable( false );
                if( hideIfUnavailable )
                {
                    this.SetVisible( false );
                }
            }
            else if( currentTarget == availableAnchor )
            {
                this.SetVisible( true ); 
                this.SetRespondable( true );
            }
        }
    }
