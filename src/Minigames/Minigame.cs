using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ObjectsExtensionMethods;
using GameLogic;

namespace Minigames
{
    [RequireComponent(typeof(LongActionController))]
    public class Minigame : MonoBehaviour
    {
        public event EventHandler OnMinigameSetActive;

        public string saveKey;

        public virtual bool IsActive
        {
            get { return isActive; }
            set
            {
                isActive = value;
                OnSetActive();
            }
        }

        public bool IsCompleted
        {
            get { return GetComponent<EventWatcher>().Event.IsCompleted; }
        }

        protected virtual void OnSetActive()
        {
            if (OnMinigameSetActive != null)
                OnMinigameSetActive(this, EventArgs.Empty);
        }

        public string startingSaveValue;

        public GameObject skipActionsHolder;

        public GameObject resetActionsHolder;

        void Start()
        {
            Initialize();
        }

        bool isInitialized;

        void Initialize()
        {
            if (!isInitialized)
            {
                IsActive = false;
                Load();
                isInitialized = true;
            }
        }

        void StartLongAction()
        {
            Initialize();
            IsActive = true;
            CompleteIfCorrect();
        }

        bool isActive;

        public virtual bool IsCorrect()
        {
            return false;
        }

        protected virtual void CompleteIfCorrect()
        {
            if (IsCorrect())
            {
                IsActive = false;
                StartCoroutine(Complete());
            }
        }

        protected virtual IEnumerator Complete()
        {

            yield return null;   //for visual finalizing 
            GetComponent<LongActionController>().Complete();
        }

        public virtual void OnChangeFinished()
        {
            if (IsActive)
                CompleteIfCorrect();
        }

        public float skipTime = 1;
        public bool blockMouseWhileSkip = true;

        void OnSkipButtonPressed()
        {
            if (IsActive)
            {
                Skip();
            }
        }

        public virtual void Skip()
        {
            StartCoroutine(SkipCoroutine());
            SingleAction.ExecuteHolder(skipActionsHolder);
        }

        protected virtual IEnumerator SkipCoroutine()
        {
            IsActive = false;
            PlaySkipAnimation();
            Save();
            GetComponent<LongActionController>().SetExitPanelMode();
            if (blockMouseWhileSkip)
                Playfield.Current.InputBlocker.AddBlock(skipTime);
            yield return new WaitForSeconds(skipTime);
            CompleteIfCorrect();
        }

        public virtual void PlaySkipAnimation()
        {
        }

        public float resetTime=1;
        public virtual void Reset()
        {
            if (IsActive)
            {
                StartCoroutine(ResetCoroutine());
                SingleAction.ExecuteHolder(resetActionsHolder);
            }
        }

        protected virtual IEnumerator ResetCoroutine()
        {
            this.SetRespondable(false);
            PlayResetAnimation();
            Save();
            if (resetTime > 0)
                yield return new WaitForSeconds(resetTime);
            this.SetRespondable(true);
        }


        public virtual void PlayResetAnimation()
        {

        }

        public float completeDelay = 1;
        public virtual void Save()
        {

        }

        public virtual void Load()
        {

        }

        public virtual GameObject GetObjectToHint()
        {
            return null;
        }
    }
}
