/*
 * Page button that shows a message instead of changing page when extra-content saving is blocked
 * and this button obeys that block; otherwise it changes page as the base does.
 */
using UnityEngine;

public class ExtraScreenPageButton : PageButton
{
    [SerializeField]
    private bool obeyContentSaveBlock;

    [SerializeField]
    public string saveDisabledMessageKey;

    public override void OnPress()
    {
        if (this.obeyContentSaveBlock && !BuildSettings.Instance.IsExtraContentSaveAllowed)
        {
            OKDialog.ShowMessage(this.saveDisabledMessageKey);
            return;
        }

        base.OnPress();
    }
}
