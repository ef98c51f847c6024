using UnityEngine;
using System.Collections;
using GameLogic;

namespace Minigames
{
    public class MinigameSequenceSkipper : SequenceSkipper
    {
        [SerializeField]
        private string firstEventID;

        [SerializeField]
        private string secondEventID;

        [SerializeField]
        private Minigame[] minigames;

        protected override bool IsInsideSequence()
        {
            EventManager eventManager = EventManager.Instance;
            return eventManager.GetEvent(firstEventID).IsCompleted && !eventManager.GetEvent(secondEventID).IsCompleted;
        }

        protected override IEnumerator SkipSequenceCoroutine()
        {
            foreach (Minigame mg in minigames)
            {
                if (!mg.IsCompleted)
                {
                    while (!mg.IsActive && !mg.IsCompleted)
                        yield return null;
                    if (!mg.IsCompleted)
                    {
                        mg.Skip();
                        yield return new WaitForSeconds(nextSkipDelay);
                    }
                }
            }
        }
    }
}
