using UnityEngine;

namespace Minigames
{
    public class LinearPositionLerpValueDisplay : MonoBehaviour
    {
        [SerializeField]
        private Transform movingCursor;

        [SerializeField]
        private Vector2 point1;

        [SerializeField]
        private Vector2 point2;

        void OnValueGeneratorChanged(ChangingValueGenerator valueGenerator)
        {
            movingCursor.localPosition = Vector2.Lerp(point1, point2, valueGenerator.Value);
        }
    }
}
