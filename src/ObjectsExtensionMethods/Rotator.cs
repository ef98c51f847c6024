/*
 * Turns the object around Z from startValue to finalValue over requiredTime, in a chosen direction
 * and in world or local space. Launch computes the signed angle to travel, so all fields must be
 * set before it. Update then interpolates and snaps to finalValue at the end.
 */
using UnityEngine;

namespace ObjectsExtensionMethods
{
    public class Rotator : Changer
    {
        public float Value;
        public float startValue;
        public float finalValue;
        public bool worldSpace;

        /// <summary>
        /// Signed degrees to travel, negative for clockwise; set in Launch.
        /// </summary>
        private float angleDistance;

        public bool rotateClockwise = true;

        public override void Launch()
        {
            angleDistance = GetAngleDistance(finalValue, startValue, rotateClockwise);
            base.Launch();
        }
        
        /// <summary>
        /// Takes angle1 minus angle2 and shifts it by 360 to match the direction. From 10 to 90
        /// clockwise, 80 becomes -280. From 90 to 10 counterclockwise, -80 becomes 280. Equal
        /// angles give 0.
        /// </summary>
        public static float GetAngleDistance(float angle1, float angle2, bool rotateClockwise)
        {
            float angleDistance = angle1 - angle2;

            if (!rotateClockwise && angleDistance < 0)
            {
                angleDistance = 360 - Mathf.Abs(angleDistance);
            }
            else if (rotateClockwise && angleDistance > 0)
            {
                angleDistance = -(360 - Mathf.Abs(angleDistance));
            }
            return angleDistance;
        }

        void Update()
        {
            changingTime += Time.deltaTime;

            Value = startValue + angleDistance * changingTime / requiredTime;

            // Check last Value
            if (changingTime >= requiredTime)
            {
                // The snapped end can differ by a full turn from startValue plus angleDistance.
                // For example, 10 - 280 = -270 against a final of 90, which is the same
                // orientation.
                Value = finalValue;
            }

            if (worldSpace)
            {
                transform.eulerAngles = new Vector3(0, 0, Value);
            }
            else
            {
                transform.localEulerAngles = new Vector3(0, 0, Value);
            }

            // Finish movement
            if (Value == finalValue)
            {
                Finish();
            }
        }
    }
}
