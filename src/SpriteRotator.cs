/*
 * Lets the player rotate a sprite about its z axis by dragging, then snaps it to a target angle
 * when it is close enough. A click starts the Rotation state and records the offset between the
 * sprite angle and the pointer angle. Each frame the sprite follows the pointer, keeping that
 * offset, until the pointer is released. CheckFinalPosition then animates to targetAngle when
 * within targetAngleAccuracy degrees and stays in Adjusting until OnAdjustingCompleted; outside
 * callers such as a button can also call it.
 */
using ObjectsExtensionMethods;
using UnityEngine;

    public class SpriteRotator : MonoBehaviour
    {
        [SerializeField]
        float axisRadius;
        [SerializeField]
        float targetAngle;
        [SerializeField]
        float targetAngleAccuracy;
        [SerializeField]
        float adjustTime = 0.2f;

        IPointer currentPointer;
        float baseAngle;
        State state;
        public enum State
        {
            Idle,
            Rotation,
            Adjusting,
        }
        public bool IsIdle { get { return state == State.Idle; } }
        public bool CanBeRotated
        {
            get { return state == State.Idle && enabled; }
        }
        void OnClickBegin( HitInfo hitInfo )
        {
        // Disabled rotators, and rotators already rotating or adjusting, ignore clicks.
        if (!enabled) { return; }
			if ( state != State.Idle )
                return;
            if(hitInfo != null)
            {
                StartRotating( hitInfo );
            }
        }

        float GetPointerAngle( IPointer pointer, Transform axis )
        {
            var direction = pointer.WorldPosition - (Vector2)axis.position;
            // Vector2.Angle is unsigned (0 to 180); the cross-product sign makes directions below
            // the x axis negative, so (0,-1) gives -90.
            var angle = Vector2.Angle( direction, Vector2.right );
            var sign = Mathf.Sign( Vector3.Dot( Vector3.back, Vector3.Cross( direction, Vector2.right ) ) );
            return angle * sign;
        }

        float GetAngleDistance (float angle1, float angle2) 
        { 
			var result = Mathf.Abs (angle1 - angle2);
			// Shortest separation on the circle: 350 and 10 differ by 340, which folds to 20.
			if (result > 180) { result = 360 - result; } 
			return result;
        } 

        bool GetAngleDirection (float angle1, float angle2) 
        { 
			// Example: for 350 and 10 the difference is 340, above 180, and 350-10 is positive, so
			// the result is false; for 10 and 350 it is true.
			var result = Mathf.Abs (angle1 - angle2);
			if (result > 180) { return (angle1 - angle2) < 0; }
			else { return (angle1 - angle2) > 0; }
        } 

        void Update()
        {
            if ( state == State.Idle )
                return;

            if ( state == State.Rotation )
            {
                var pointDistance = (Vector2)currentPointer.WorldPosition - (Vector2)transform.position;
                // Inside axisRadius the pointer angle is unreliable, so the sprite holds still;
                // releasing the pointer there still ends the drag.
                if ( pointDistance.magnitude < axisRadius )
                {
                    if ( !currentPointer.IsPressed )
                        StopRotating();
                    return;
                }

                var pointerAngle = GetPointerAngle( currentPointer, transform );
                transform.rotation = Quaternion.Euler( 0, 0, baseAngle + pointerAngle );
                if ( currentPointer == null || !currentPointer.IsPressed )
                {
                    StopRotating();
                }
            }
        }

        void StartRotating( HitInfo hitInfo )
        {
            state = State.Rotation;
            currentPointer = hitInfo.Pointer;
            var pointerAngle = GetPointerAngle( currentPointer, transform );
            // Example: a sprite at 30 and a pointer at 90 give a base of -60, so a later pointer
            // at 120 sets the sprite to 60.
            baseAngle = transform.rotation.eulerAngles.z - pointerAngle;
        }

        void StopRotating()
        {
            state = State.Idle;
            currentPointer = null;
            CheckFinalPosition();
        }

        public void CheckFinalPosition()
        {
			var angle = transform.rotation.eulerAngles.z;


			// When the sprite is not close enough, nothing changes and it stays where it was
			// released.
			if ( GetAngleDistance(angle, targetAngle) < targetAngleAccuracy )
			{
				state = State.Adjusting;

				transform.RotateTo( targetAngle, adjustTime, false, GetAngleDirection (angle, targetAngle) ).SetFinalMessage( gameObject, "OnAdjustingCompleted" );
			}
        }

        public void SetToTargetAngle()
        {
            transform.eulerAngles = new Vector3( 0, 0, targetAngle );
        }


        void OnAdjustingCompleted()
        {
            state = State.Idle;
        }

    } 
