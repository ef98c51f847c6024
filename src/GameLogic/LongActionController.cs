/*
 * Runs a long action on this object: after a delay and any screen fade, it sends StartLongAction
 * to a sibling component, which later calls Complete. Playback starts either in Start or on the
 * ready-state methods, depending on the mode. The playfield input block is taken at most once at a
 * time and released on Complete or on destroy.
 */
using System.Collections;
using UnityEngine;

namespace GameLogic
{
	public class LongActionController : MonoBehaviour
	{
        public enum EventMode
        {
            OnStart,
            OnEvent
        };

        [SerializeField]
        float actionDelay;
        [SerializeField]
        float delayOnLoad;
        [SerializeField]
        float additionalDelayAfterFade;
        [SerializeField]
        bool blockPlayfieldUntilComplete;
        [SerializeField]
        bool waitUntilFadeInactive = true;
        [SerializeField]
        bool blockPlayfieldUntilStart = true;
        /// <summary>
        /// Set while this component holds a block on the playfield input, keeping every AddBlock it
        /// makes paired with a single RemoveBlock.
        /// </summary>
        bool inputIsBlocked;

        /// <summary>
        /// Panel mode applied when the action completes; an empty value leaves the panel alone.
        /// </summary>
        [SerializeField]
        string panelModeOnExit = "Quest";

        public bool BlockPlayfieldUntilComplete
        {
            get
            {
                return blockPlayfieldUntilComplete;
            }
            set
            {
                blockPlayfieldUntilComplete = value;
            }
        }


        /// <summary>
        /// OnStart plays from Start using delayOnLoad; OnEvent plays from the ready-state methods
        /// and completes the watched event on Complete.
        /// </summary>
        public EventMode when = EventMode.OnEvent;

        void Start()
        {
            if (when == EventMode.OnStart)
            {
                StartCoroutine(Play(delayOnLoad));
            }
        }

        void ChangeToReadyState()
        {
            if (when == EventMode.OnEvent)
            {
                // The ready-state transition uses actionDelay, while SetReadyState uses
                // delayOnLoad.
                StartCoroutine(Play(actionDelay));
            }
        }

        void SetReadyState()
        {
            if (when == EventMode.OnEvent)
            {
                StartCoroutine(Play(delayOnLoad));
            }
        }

        private IEnumerator Play(float delay)
        {
            // The pre-start block covers only the delay. For example, with delay 2 and only
            // blockPlayfieldUntilStart set, input is blocked for 2 seconds, released, and
            // StartLongAction is then sent without a block.
            if (delay > 0)
            {
                if (blockPlayfieldUntilStart)
                {
                    BlockPlayfield();
                }
                yield return new WaitForSeconds(delay);
                UnblockPlayfield();
            }

             // This block is held until Complete or destruction releases it.
             if (blockPlayfieldUntilComplete)
            {
                BlockPlayfield();
            }

            // Any extra post-fade delay applies only when a fade was actually running at this
            // point.
            if (waitUntilFadeInactive && Fade.Instance.IsActive)
            {
                while (Fade.Instance.IsActive)
                {
                    yield return null;
                }
                if (additionalDelayAfterFade > 0)
                {
                    yield return new WaitForSeconds(additionalDelayAfterFade);
                }
            }

            // RequireReceiver makes Unity report an error when no component on this object handles
            // StartLongAction.
            SendMessage("StartLongAction", this, SendMessageOptions.RequireReceiver);
        }



		public virtual void Complete()
		{
			SendMessage("CompleteLongAction", this, SendMessageOptions.DontRequireReceiver);
            SetExitPanelMode();

            if (when == EventMode.OnEvent)
			{
  				// Only OnEvent mode has a watched event to complete.
  				GetComponent<EventWatcher>().Event.Complete();
			}

            UnblockPlayfield();
        }

        public void SetExitPanelMode()
        {
            if (panelModeOnExit != null && panelModeOnExit != string.Empty && Panel.Instance !=null)
            {
                Panel.Instance.SetMode(panelModeOnExit);
            }
        }

        private void BlockPlayfield()
        {
            if (!inputIsBlocked)
            {
                Playfield.Current.InputBlocker.AddBlock();
                inputIsBlocked = true;
            }
        }

        public void UnblockPlayfield()
        {
            if (inputIsBlocked)
            {
                Playfield.Current.InputBlocker.RemoveBlock();
                inputIsBlocked = false;
            }
        }

        void OnDestroy()
        {
            UnblockPlayfield();
        }
	}
}
