/*
 * A code-entry puzzle built from child CodePanelControl items, solved when every item reports
 * correct. Item values are stored under saveKey as ID and value pairs, read back by ID and seeded
 * from the starting value when absent; skipping sets every item to its correct value, and
 * resetting deletes the save and reloads the starting value.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameLogic;

namespace Minigames
{
    [RequireComponent(typeof(LongActionController))]
    public class CodePanel : Minigame 
    {
        private List<CodePanelControl> _items;

        protected List<CodePanelControl> Items
        {
            get
            {
                return _items ?? (_items = GetComponentsInChildren<CodePanelControl>().ToList());
            }
        }

        public override bool IsCorrect()
        {
            foreach (var item in Items)
            {
                if (!item.IsCorrect)
                {
                    return false;
                }
            }
            return true;
        }

        protected override void OnSetActive()
        {
            base.OnSetActive();

            foreach (var item in Items)
            {
                item.UpdateRespondableState();
            }
        }

        /// <summary>
        /// Example: items 1 and 2 with values 4 and 0 save as [1, 4, 2, 0].
        /// </summary>
        public override void Save()
        {
            var data = new List<int>();

            foreach (var item in Items)
            {
                data.Add(item.ID);
                data.Add(item.Value);
            }

            PlayerDB.Data.SetValue(saveKey, data.ToArray());
        }

        public override void Load()
        {
            if (!PlayerDB.Data.HasKey(saveKey))
            {
                PlayerDB.Data.SetValue(saveKey, startingSaveValue);
            }

            var savedData = PlayerDB.Data.GetIntArrayValue(saveKey, null);
            if (savedData == null || savedData.Count() == 0) return;

            var itemToValue = new Dictionary<int, int>();

            // Each item ID must appear in the pairs exactly once, or Add here or the lookup below
            // throws.
            for (int i = 0; i < savedData.Length; i += 2)
            {
                itemToValue.Add(savedData[i], savedData[i + 1]);
            }

            foreach (var item in Items)
            {
                item.Value = itemToValue[item.ID];
            }
        }

        public override void PlaySkipAnimation()
        {
            foreach (var item in Items)
            {
                item.Value = item.CorrectValue;
            }
        }
        
        public override void PlayResetAnimation()
        {
            // With the key gone, Load writes startingSaveValue back before reading it.
            PlayerDB.Data.RemoveKey(saveKey);

            Load();
        }
    }
}
