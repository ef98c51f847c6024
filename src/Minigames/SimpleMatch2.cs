using UnityEngine;

namespace Minigames
{
    public class SimpleMatch2 : MonoBehaviour
    {
        [SerializeField]
        private GameObject wrongPairActions;
        private SimpleMatch2Item selectedItem;


        public virtual SimpleMatch2Item GetSelectedItem()
        {
            return selectedItem;
        }

        public void ChangeSelectedItem(SimpleMatch2Item item)
        {
            if (selectedItem != null)
            {
                SimpleMatch2Item temp = selectedItem;
                selectedItem = null;
                temp.IsSelected = false;
            }

            selectedItem = item;
            if (selectedItem != null)
            {
                selectedItem.IsSelected = true;
            }
        }

        public void OnWrongPairSelected()
        {
            SingleAction.ExecuteHolder(wrongPairActions);
        }
    }
}
