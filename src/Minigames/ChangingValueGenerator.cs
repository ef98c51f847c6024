using UnityEngine;

namespace Minigames
{
    public class ChangingValueGenerator : MonoBehaviour
    {
        public float Value { get; protected set; }

        [SerializeField]
        protected float speed = 1;

        protected float accumulatedTime;

        void Update()
        {
            accumulatedTime += Time.deltaTime;
            RecalcValue();
            SendMessage("OnValueGeneratorChanged", this, SendMessageOptions.DontRequireReceiver);
        }

        protected virtual void RecalcValue()
        {
        }
    }
}
