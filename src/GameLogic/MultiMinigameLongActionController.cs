/*
 * Completes a long action only when every minigame component on this object is solved; otherwise
 * it reactivates them all and returns.
 */
using System.Collections.Generic;
using System.Linq;
using GameLogic;
using UnityEngine;

namespace GameLogic
{
    public class MultiMinigameLongActionController : LongActionController
    {
        private List<Minigames.Minigame> _minigames;

        public List<Minigames.Minigame> minigames
        {
            get { return _minigames ?? (_minigames = GetComponents<Minigames.Minigame>().ToList()); }
        }

        public override void Complete()
        {
            if (minigames.Exists(mg => !mg.IsCorrect()))
            {
                foreach (var minigame in minigames)
                {
                    minigame.IsActive = true;
                }
                return;
            }
            foreach (var minigame in minigames)
            {
                minigame.IsActive = false;
            }
            // In the OnEvent mode this needs an EventWatcher on the same object; in any other mode
            // base.Complete is always called here.
            if (when != EventMode.OnEvent || !GetComponent<EventWatcher>().Event.IsCompleted)
            {
                base.Complete();
            }
        }
    }
}
