/*
 * A single dial whose integer value wraps within 0..maxValue. A click advances the dial by its own
 * step and each linked dial by that link's step, then saves through the parent controller and
 * reports the change as finished. Subclasses react through OnValueChanged, which the setter calls
 * on every assignment, including load, reset and skip.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LocalMinigames.Birds
{

    /// <summary>
    /// Links another dial to this one; when this dial is clicked, step is added to the linked
    /// dial's value.
    /// </summary>
    [System.Serializable]
    public class DependentElement
    {
        public DependencyValueChangerElement dependentElement;
        public int step;
    }

    public class DependencyValueChangerElement : MonoBehaviour
    {
        public int ID;

        [SerializeField] int correctValue;
        [SerializeField] int step;
        protected int _value;

        [SerializeField] List<DependentElement> dependentElements = new List<DependentElement>();
        [SerializeField] protected int maxValue;

        private DependencyValueChangerController _controller;
        private DependencyValueChangerController Controller
        {
            get { return (_controller) ?? (_controller = this.GetComponentInParent<DependencyValueChangerController>()); }
        }

        public virtual int Value
        {
            get { return _value; }
            set
            {
                // Wrapping jumps to the opposite end rather than using modulo: with maxValue 3, a
                // value of 4 or 5 becomes 0, and -1 or -2 becomes 3.
                _value = value;
                if (_value > maxValue)
                {
                    _value = 0;
                }
                if (_value < 0)
                {
                    _value = maxValue;
                }
                OnValueChanged();
            }
        }

        public virtual bool IsCorrect
        {
            get
            {
                return Value == correctValue;
            }
        }
        protected virtual void OnValueChanged()
        {

        }

        public virtual void SetCorrectValue()
        {
            Value = correctValue;
        }

        public virtual void SetValue(int value)
        {
            Value = value;
        }

        public virtual void NextValue(int step)
        {
            Value += step;
        }

        protected virtual void SetDependentElements()
        {
            foreach (var item in dependentElements)
            {
                // Dependents change through NextValue only, so their own dependents do not move.
                item.dependentElement.NextValue(item.step);
            }
        }

        public virtual void OnClickBegin()
        {
            // Clicks do nothing while the controller is inactive.
            if (!Controller.IsActive) return;
            NextValue(step);
            SetDependentElements();
            Controller.Save();
            Controller.OnChangeFinished();
        }
    }
}
