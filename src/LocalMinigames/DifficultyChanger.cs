/*
 * Switches a puzzle between its casual and hard versions. Setting the mode activates one version's
 * object, deactivates the other's, runs the matching action holder when a version is active, and
 * saves the choice. Activating either version also sets the mode to match it, and Load restores
 * the saved mode or the default at start.
 */
using UnityEngine;
using Minigames;

namespace LocalMinigames
{
    public class DifficultyChanger : MonoBehaviour 
    {
        public Minigame casualMinigameScript;
        public Minigame hardMinigameScript;
        public string saveDifficultyKey;
        public bool isDefaultHard;
        public GameObject onChangeToHardActions;
        public GameObject onChangeToCasualActions;
        
        private bool isHard;
        public bool IsHard
        {
            get
            {
                return isHard;
            }
            set
            {
                // Every assignment saves, including the one made by Load, so the default is
                // written on the first run.
                isHard = value;
                OnChangeDifficulty();
                Save();
            }
        }
            
        void Start()
        {
            // The mode follows whichever version reports becoming active, and that assignment
            // repeats the toggling and saving.
            casualMinigameScript.OnMinigameSetActive += (sender, e) => { IsHard = false; };
            hardMinigameScript.OnMinigameSetActive += (sender, e) => { IsHard = true; };
            Load();
        }
        
        private void Save()
        {
            PlayerDB.Data.SetValue<bool>(saveDifficultyKey, IsHard);
        }
        
        private void Load()
        {
            if(!PlayerDB.Data.HasKey(saveDifficultyKey))
            {
                IsHard = isDefaultHard;
            }
            else
            {
                IsHard = PlayerDB.Data.GetValue<bool>(saveDifficultyKey, default(bool));
            }
        }
        
        public void SetDifficultyHard(bool isHard)
        {
            IsHard = isHard;
        }
        
        void OnChangeDifficulty()
        {
            casualMinigameScript.gameObject.SetActive(!IsHard);
            hardMinigameScript.gameObject.SetActive(IsHard);
            // The objects are still toggled, but the mode-change actions run only when one of the
            // two minigames is active.
            if(!hardMinigameScript.IsActive && !casualMinigameScript.IsActive)
            {
                return;
            }
            if(IsHard)
            {
                OnChangeToHardActions();
            }
            else
            {
                OnChangeToCasualActions();
            }
        }
        
        public void Reset()
        {
            // Resets every Minigame component on the current mode's object, not only the one
            // referenced here.
            if(IsHard)
            {
                foreach(Minigame minigame in hardMinigameScript.gameObject.GetComponents<Minigame>())
                {
                    minigame.Reset();
                }
            }
            else
            {
                foreach(Minigame minigame in casualMinigameScript.gameObject.GetComponents<Minigame>())
                {
                    minigame.Reset();
                }
            }
        }
        
        void OnChangeToHardActions()
        {
            // An unset holder is allowed and is simply skipped.
            if(onChangeToHardActions)
            {
                SingleAction.ExecuteHolder(onChangeToHardActions);
            }
        }
        
        void OnChangeToCasualActions()
        {
            if(onChangeToCasualActions)
            {
                SingleAction.ExecuteHolder(onChangeToCasualActions);
            }
        }
    }
}
