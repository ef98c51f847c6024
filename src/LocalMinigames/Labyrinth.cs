/*
 * Labyrinth minigame, solved when the piece stands on the finish waypoint. Progress is saved as an
 * int array: the piece's waypoint ID, the difficulty flag, then one open flag per gate in the
 * order of the gates array. Load writes the starting value on first run and sets button
 * responsiveness. Gates, mode buttons and the piece are restored at load when the minigame is
 * inactive, or later when it becomes active. Skip waits for a fade, writes a fixed solved state
 * chosen by difficulty, and restores from it.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameLogic;
using ObjectsExtensionMethods;

namespace LocalMinigames
{
    public class Labyrinth : Minigames.Minigame
    {
        public string skipSaveValue;
        List<LabyrinthWaypoint> _wayPoints;
        public LabyrinthItem item;
        public ComplexityChangerButton complexity;
        public Gate[] gates;

        /// <summary>
        /// Filled in Load and read by RestoreItemsToSavedPosition, so Load must run before any
        /// restore.
        /// </summary>
        List<Button> buttons;


        List<LabyrinthWaypoint> WayPoints
        {
            get { return _wayPoints ?? (_wayPoints = GetComponentsInChildren<LabyrinthWaypoint>().ToList()); }
        }
        public override bool IsCorrect()
        {
            return item.waypoint.ID == complexity.finishPoint.ID;
        }

        private void CompleteLongAction(LongActionController longActionController)
        {
            var buttons = GetComponentsInChildren<Button>().ToList();
            foreach (var button in buttons)
            {
                button.SetRespondable(false);
            }
        }

        public override void Save()
        {
            var list = new List<int>();
            // Runs first on every save, so each move and gate toggle also reports a finished
            // change.
            OnChangeFinished();
            list.Add(item.waypoint.ID);
            list.Add(ComplexityChangerButton.GetComplexity());
            foreach (var g in gates)
            {
                list.Add(g.GetGatePosition());
            }
            // For example, the piece on waypoint 5 in hard mode with the first gate open and the
            // second closed gives [5,1,1,0].
            PlayerDB.Data.SetValue(saveKey, list.ToArray());
        }
        public override void Load()
        {
            if (!PlayerDB.Data.HasKey(saveKey))
            {
                PlayerDB.Data.SetValue(saveKey, startingSaveValue);
            }
            buttons = GetComponentsInChildren<Button>().ToList();
            foreach (var button in buttons)
            {
                // Buttons respond only while the minigame is active.
                button.SetRespondable(IsActive);
            }

            if (!IsActive)
            {
                RestoreItemsToSavedPosition(false);
            }
        }

        protected override void OnSetActive()
        {
            if (IsActive)
            {
                RestoreItemsToSavedPosition(false);
            }
        }

        void RestoreItemsToSavedPosition(bool skipped)
        {
            int[] data = PlayerDB.Data.GetIntArrayValue(saveKey, null);
            if (data == null || data.Count() == 0)
            {
                return;
            }
            // The saved mode sets the static difficulty flag before the hard layer and restricted
            // waypoints follow it, so a saved hard mode is restored after a new start of the game.
            ComplexityChangerButton.isHardComplexity = data[1] == 1;
            complexity.ChangeHardLeyer();
            if (IsActive||skipped)
            {
                if (data[1] == 1)
                {
                    complexity.SwitchButtonToHard();
                }
                else
                {
                    complexity.SwitchButtonToEasy();
                }
                foreach (var button in buttons)
                {
                    button.SetRespondable(IsActive);

                }
                // The button for the saved mode stops responding, so only a switch to the other
                // mode is possible.
                complexity.hard.SetRespondable(data[1] != 1);
                complexity.easy.SetRespondable(data[1] == 1);
            }
            
            // Gate flags start at index 2, and only open flags are applied; gates saved as closed
            // keep their current state. For example, [5,1,0,1] opens gates[1] only.
            for (int i = 2; i < data.Length; i++)
            {
                if (data[i]==1)
                {
                    gates[i-2].SetGateOpened();
                    foreach (LabyrinthWaypoint l in gates[i-2].changed_waipoints)
                    {
                        l.available = true;
                    }
                }
            }
            if (!IsActive && data[0]==0)
            {
            
                if (data[1] == 1)
                {
                    complexity.SwitchButtonToHard();
                }
                else
                {
                    complexity.SwitchButtonToEasy();
                }
            }

            // data[0] is a saved ID but is used here as a list index, so each waypoint's ID must
            // equal its position among the child waypoints.
            item.SetItem(WayPoints[data[0]]);
        }
        private float skipFadeWaitTime = 0.3f;
        public override void PlaySkipAnimation()
        {
            
            StartCoroutine(PlaySkipAnimationCoroutine());
        }

        protected virtual IEnumerator PlaySkipAnimationCoroutine()
        {            
            // Waits for the skip fade before the save is overwritten.
            yield return new WaitForSeconds(skipFadeWaitTime);
            var value = skipSaveValue;
            if (ComplexityChangerButton.GetComplexity() == 1)
            {
                // In hard mode the hard-mode solved state is written instead.
                value = complexity.skipSaveValueForHardMode;
            }
            PlayerDB.Data.SetValue(saveKey, value);
            // Passing true refreshes the mode buttons even when the minigame is inactive.
            RestoreItemsToSavedPosition(true);       
        }
    }
}
