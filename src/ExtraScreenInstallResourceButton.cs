/*
 * Base for buttons that install an extra-content resource chosen by the current page. A press
 * shows a message and stops when extra-content saving is blocked and this button obeys that block.
 * Otherwise it always asks for confirmation, and Yes calls the subclass's InstallResource with the
 * page index.
 */
using UnityEngine;
using System;

public abstract class ExtraScreenInstallResourceButton : MonoBehaviour
{
    [SerializeField]
    private PageList pageList;

    [SerializeField]
    // The public access to this is a drity hack of the previous one.
    public string confirmMessageKey;

    [SerializeField]
    private bool obeyContentSaveBlock;

    [SerializeField]
    public string saveDisabledMessageKey;

    [SerializeField]
    protected int additionalValue = 1;

    private void OnPress()
    {
        if (this.obeyContentSaveBlock && !BuildSettings.Instance.IsExtraContentSaveAllowed)
        {
            OKDialog.ShowMessage(this.saveDisabledMessageKey);
            return;
        }

        var dialog = YesNoDialog.Create();
        dialog.SetTextKey(this.confirmMessageKey);
        dialog.DefaultButtonIsYes = true;
        dialog.YesButtonPressed += (object sender, EventArgs e) =>
        {
            // GetPageIndex runs inside the handler, so the index is that of the page current when
            // Yes is pressed.
            this.InstallResource(this.GetPageIndex());
        };
    }

    protected abstract void InstallResource(int resourceNumber);

    protected virtual int GetPageIndex()
    {
        // Page number plus additionalValue: page 0 with the default of 1 installs resource 1.
        return this.pageList.CurrentPage.PageNumber + this.additionalValue;
    }
}
