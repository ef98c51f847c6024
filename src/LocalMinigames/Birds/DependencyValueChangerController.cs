/*
 * Controls the dial puzzle. It collects the child dials once and counts the puzzle as solved when
 * every dial sits at its correct value. State is saved under saveKey as a flat int array of
 * ID/value pairs. Load writes the starting value on first run and then restores every dial from
 * the store. Reset writes the starting value back and restores again, and skip sets each dial
 * straight to its correct value.
 */
using System.Linq;
using System.Collections.Generic;

namespace LocalMinigames.Birds
{
    public class DependencyValueChangerController : Minigames.Minigame
    {
        List<DependencyValueChangerElement> _items;
        private List<DependencyValueChangerElement> Items
        {
            // Cached on first access, so dials added later are not picked up.
            get { return _items ?? (_items = GetComponentsInChildren<DependencyValueChangerElement>().ToList()); }
        }

        public override bool IsCorrect()
        {
            return !Items.Exists(item => !item.IsCorrect);
        }

        public override void Save()
        {
            var list = new List<int>();
            foreach (var e in Items)
            {
                list.Add(e.ID);
                // Saved as pairs; for example, dials 3 and 7 at values 1 and 0 give [3,1,7,0].
                list.Add(e.Value);
            }
            PlayerDB.Data.SetValue(saveKey, list.ToArray());
        }

        public override void Load()
        {
            if (!PlayerDB.Data.HasKey(saveKey))
            {
                PlayerDB.Data.SetValue(saveKey, startingSaveValue);
            }
            RestoreItemsValues();
        }

        void RestoreItemsValues()
        {
            int[] data = PlayerDB.Data.GetIntArrayValue(saveKey, null);
            if (data == null || data.Count() == 0)
            {
                return;
            }
            
            Dictionary<int, int> idToValues = new Dictionary<int, int>();
            for (int i = 0; i < data.Length; i = i + 2)
            {
                // Dictionary.Add throws on a repeated ID, and the lookup below throws if a child's
                // ID is missing from the saved data.
                idToValues.Add(data[i], data[i + 1]);
            }
            
            foreach (var e in Items)
            {
                var val = idToValues[e.ID];
                e.Value = val;
            }
        }

        public override void PlaySkipAnimation()
        {
            foreach (var e in Items)
            {
                e.SetCorrectValue();
            }
        }

        public override void PlayResetAnimation()
        {
            PlayerDB.Data.SetValue(saveKey, startingSaveValue);
            RestoreItemsValues();
        }
    }
}
