using UnityEngine;
using System;
using GameLogic;

namespace Minigames
{
    [RequireComponent(typeof(EventWatcher))]
    public class SequenceValueGeneratorBasedController : MonoBehaviour
    {
        [Serializable]
        public class Interval
        {
            public float minValue;
            public float maxValue;
            public ChangingValueGenerator valueGenerator;
            public GameObject enabler;
            public GameObject disabler;

            public bool IsValueInRange()
            {
                float value = valueGenerator.Value;
                return value > minValue && value < maxValue;
            }
        }

        private int currentIntervalIndex;

        [SerializeField]
        private Interval[] intervals;

        [SerializeField]
        private GameObject punishActions;

        void Start()
        {
            if (intervals.Length > 0)
            {
                currentIntervalIndex = 0;
                SingleAction.ExecuteHolder(intervals[currentIntervalIndex].enabler);
            }
        }

        void OnClickBegin()
        {
            if (currentIntervalIndex >= intervals.Length)
                return;
            if (intervals[currentIntervalIndex].IsValueInRange())
            {
                ActivateNextInterval();
            }
            else
            {
                Punish();
            }
        }

        void ActivateNextInterval()
        {
            SingleAction.ExecuteHolder(intervals[currentIntervalIndex].disabler);
            currentIntervalIndex++;
            if (currentIntervalIndex < intervals.Length)
            {
                SingleAction.ExecuteHolder(intervals[currentIntervalIndex].enabler);
            }
            else
            {
            	GetComponent<EventWatcher>().Event.Complete(false);                
            }
        }

        void Punish()
        {
            currentIntervalIndex = 0;
            SingleAction.ExecuteHolder(punishActions);
        }
    }
}
