using UnityEngine;
using GameLogic;
using System;

namespace Minigames
{
    public class ValueGeneratorBasedController : MonoBehaviour
    {
        [Serializable]
        public class Interval
        {
            public float minValue;
            public float maxValue;
            public string eventID;
            public GameLogic.Event Event;
        }

        [SerializeField]
        private GameObject interactiveRoot;

        [SerializeField]
        private ChangingValueGenerator valueGenerator;

        [SerializeField]
        private Interval[] intervals;

        [SerializeField]
        private GameObject punishActions;

        void Awake()
        {
            foreach (Interval interval in intervals)
            {
                interval.Event = EventManager.Instance.GetEvent(interval.eventID);
            }
        }

        void OnClickBegin()
        {
            Interval interval = FindInterval(valueGenerator.Value);
            if (interval != null && interval.Event != null && interval.Event.CanBeCompleted)
            {
                interval.Event.Complete(false);
            }
            else if (interval == null)
            {
                Punish();
            }
        }

        Interval FindInterval(float value)
        {
            return Array.Find(intervals, x => x.minValue <= value && value < x.maxValue);
        }

        void Punish()
        {
            SingleAction.ExecuteHolder(punishActions);
        }
    }
}
