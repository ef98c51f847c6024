/*
 * While its Button is held, spins the referenced SpriteRotator about z at rotationSpeed degrees
 * per second, and on release asks the rotator to check whether it should snap. It does nothing
 * while the rotator cannot be rotated.
 */
using UnityEngine;

namespace Minigames
{
    public class SpriteRotatorButton : MonoBehaviour
    {
        [SerializeField] private SpriteRotator spriteRotator;
        [SerializeField] private float rotationSpeed;

        private bool isRotating = false;

        private void Update()
        {
            if (!spriteRotator.CanBeRotated) { return; }

            var buttonIsPressed = (GetComponent<Button>().State == Button.ButtonState.Pressed);
            if (buttonIsPressed && !isRotating)
            {
                isRotating = true;
            }
            else if (!buttonIsPressed && isRotating)
            {
                isRotating = false;
                spriteRotator.CheckFinalPosition();
            }

            if (isRotating)
            {
                // Example: a speed of 90 over a 0.02 s frame adds 1.8 degrees.
                var angle = spriteRotator.transform.rotation.eulerAngles.z;
                angle += rotationSpeed * Time.deltaTime;
                spriteRotator.transform.rotation = Quaternion.Euler(0, 0, angle);
            }
        }
    }
}
