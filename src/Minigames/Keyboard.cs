using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using ObjectsExtensionMethods;
using GameLogic;

namespace Minigames
{
    [RequireComponent(typeof(LongActionController))]
    public class Keyboard : Minigame
    {
        public string requiredCode;

        public string CurrentCode { get; protected set; }

        public string LastPressedButton { get; protected set; }

        public bool autoReset;
        public bool resetOnFirstError;
        public float autoResetDelay;
        public bool resetPartialOnLoad;
        public bool resetIfCorrect;
        public GameObject keysRoot;

        public bool broadcastUpdateOnError=true;
        public virtual void OnKeyboardMinigameButtonPressed(KeyboardKey bttn)
        {
            if (!IsActive)
            {
                return;
            }
            LastPressedButton = bttn.value;
            CurrentCode += bttn.value;
            UpdateButtonsState();
            Save();
            OnChangeFinished();
            if (autoReset)
            {
                if (!IsCorrect() && CurrentCode.Length >= requiredCode.Length)
                {
                    AutoReset();
                }

                else if (resetOnFirstError && !IsCurrentCodeCorrect())
                {
                    AutoReset();
                }
                if(resetIfCorrect && IsCorrect())
                {
                    AutoReset();
                }
            }
            if(broadcastUpdateOnError || IsCurrentCodeCorrect())
            	NotifyChildren();
        }

        void NotifyChildren()
        {
            BroadcastMessage("OnUpdateKeyboard", this, SendMessageOptions.DontRequireReceiver);
        }

        public override bool IsCorrect()
        {
            return CurrentCode == requiredCode;
        }
        public virtual bool IsCurrentCodeCorrect()
        {
            return requiredCode.StartsWith(CurrentCode);
        }
        public virtual bool IsButtonNextCorrect(KeyboardKey bttn)
        {
            return requiredCode.StartsWith(CurrentCode + bttn.value);
        }

        protected override void OnSetActive()
        {
            base.OnSetActive();
            this.SetRespondable(IsActive);
        }

        public override void Save()
        {
            if (!string.IsNullOrEmpty(saveKey))
                PlayerDB.Data.SetValue(saveKey, CurrentCode);
        }

        public override void Load()
        {
            CurrentCode = PlayerDB.Data.GetValue(saveKey, startingSaveValue);

            if (resetPartialOnLoad && !IsCorrect())
                CurrentCode = startingSaveValue;

            UpdateButtonsState();
            NotifyChildren();
        }

        void UpdateButtonsState()
        {
            if (keysRoot == null)
                keysRoot = gameObject;

            foreach (KeyboardKey kbKey in keysRoot.GetComponentsInChildren<KeyboardKey>())
            {
                kbKey.UpdatePressedState(this);
            }
        }

        protected virtual void AutoReset()
        {
            if (IsActive || resetIfCorrect)
            {
                BroadcastMessage("OnResetKeyboard", this, SendMessageOptions.DontRequireReceiver);
                StartCoroutine(AutoResetCoroutine());
            }
        }

        protected virtual IEnumerator AutoResetCoroutine()
        {
            this.SetRespondable(false);
            if (autoResetDelay > 0)
                yield return new WaitForSeconds(autoResetDelay);
            Reset();
        }

        public override void PlaySkipAnimation()
        {
            CurrentCode = requiredCode;
            UpdateButtonsState();
            NotifyChildren();
        }

        public override void PlayResetAnimation()
        {
            CurrentCode = startingSaveValue;
            UpdateButtonsState();
            NotifyChildren();
        }
    }
}
