using UnityEngine;
using System.Collections;

namespace Minigames
{
    public abstract class SequenceSkipper : MonoBehaviour
    {
        [SerializeField]
        private string panelMode = "Quest";

        [SerializeField]
        private bool blockInput = true;

        [SerializeField]
        private string skippedSaveKey;           //key to save as skipped

        [SerializeField]
        protected float nextSkipDelay;           //delay between steps

        private bool inputIsBlocked;

        protected abstract bool IsInsideSequence();     //restrict skipping outside of sequence
        protected abstract IEnumerator SkipSequenceCoroutine();


        bool IsSavedAsSkipped()                         //is skipping has already done
        {
            return PlayerDB.Data.HasKey(skippedSaveKey);
        }

        void SaveAsSkipped()              
        {
            PlayerDB.Data.SetValue<int>(skippedSaveKey, 0);
        }

        void OnSkipButtonPressed()
        {
            if (IsInsideSequence() && !IsSavedAsSkipped())
            {
                SaveAsSkipped();
                SkipSequence();
            }
        }

        void Start()
        {
            if (IsSavedAsSkipped())
                SkipSequence();
        }

        private void SkipSequence()
        {
            Panel.Instance.SetMode(panelMode, false);
            StartCoroutine(SkipSequenceCoroutine());
        }

        protected void AddInputBlock()
        {
            if (blockInput)
            {
                Playfield.Current.InputBlocker.AddBlock();
                inputIsBlocked = true;
            }
        }

        protected void RemoveInputBlock()
        {
            if (inputIsBlocked)
            {
                Playfield.Current.InputBlocker.RemoveBlock();
                inputIsBlocked = false;
            }
        }

        void OnDestroy()
        {
            RemoveInputBlock();
        }
    }
}
