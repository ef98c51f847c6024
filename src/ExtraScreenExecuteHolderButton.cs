/*
 * Button that tells a holder object to run its element for the current page. It sends
 * ExecuteHolderElement with the page index to every component on the holder, and elements such as
 * the video and sandboxed-scene holders act only on a matching index. Before sending, it shows a
 * message and stops when extra-content saving is blocked and this button obeys that block. It also
 * stops when the event page builder does not allow the page, and it asks for confirmation when a
 * message key is set.
 */
using UnityEngine;
using System;

public class ExtraScreenExecuteHolderButton : MonoBehaviour
{
    [SerializeField]
    private GameObject extraScreenStartHolder;

    [SerializeField]
    private PageList pageList;

    [SerializeField]
    private TemplateCompletedEventPageBuilder eventPageBuilder;

    [SerializeField]
    private string confirmMessageKey;

    [SerializeField]
    private bool obeyContentSaveBlock;

    [SerializeField]
    private string saveDisabledMessageKey;

    [SerializeField]
    protected int additionalValue = 1;

    private void OnPress()
    {
        if (this.obeyContentSaveBlock && !BuildSettings.Instance.IsExtraContentSaveAllowed)
        {
            OKDialog.ShowMessage(this.saveDisabledMessageKey);
            return;
        }

        // The builder locks by page number; the page index holds additionalValue on top of it.
        if (this.eventPageBuilder != null && !this.eventPageBuilder.IsPageAllowed(this.pageList.CurrentPage.PageNumber))
        {
            return;
        }

        // With no confirmation key the message is sent at once; otherwise only the Yes handler
        // sends it.
        if (string.IsNullOrEmpty(confirmMessageKey))
        {
            SendHolderMessage();
            return;
        }

        var dialog = YesNoDialog.Create();
        dialog.SetTextKey(confirmMessageKey);
        dialog.DefaultButtonIsYes = true;
        dialog.YesButtonPressed += (object sender, EventArgs e) =>
        {
            SendHolderMessage();
        };
    }

    private void SendHolderMessage()
    {
        this.extraScreenStartHolder.SendMessage("ExecuteHolderElement", this.GetPageIndex());
    }

    protected virtual int GetPageIndex()
    {
        // For example, page number 2 with additionalValue 1 sends index 3.
        return this.pageList.CurrentPage.PageNumber + this.additionalValue;
    }
}
