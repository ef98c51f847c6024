using UnityEngine;

namespace Minigames
{
    public class BouncingChangingValueGenerator : ChangingValueGenerator
    {
        protected override void RecalcValue()
        {
            Value = (Mathf.Sin(speed * accumulatedTime) + 1) / 2;
        }
    }
}
