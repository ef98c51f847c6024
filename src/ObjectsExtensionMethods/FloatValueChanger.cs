/*
 * Linearly interpolates Value from startValue to finalValue over requiredTime. Each subclass
 * applies the value in UpdateValue, and Finish is called once the end value is reached.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace ObjectsExtensionMethods
{
    public abstract class FloatValueChanger : Changer
    {
        public float Value;
        public float startValue;
        public float finalValue;

        void Update()
        {
            changingTime += Time.deltaTime;

            // With start 0, final 1 and requiredTime 2, Value is 0.25 after 0.5 seconds.
            Value = startValue + (finalValue - startValue) * changingTime / requiredTime;

            // Check last Value
            if (changingTime >= requiredTime)
            {
                // Snapping to finalValue removes overshoot and lets the exact equality check below
                // succeed.
                Value = finalValue;
            }

            UpdateValue();

            // Finish movement
            if (Value == finalValue)
            {
                Finish();
            }
        }

        abstract protected void UpdateValue();
    }
}
