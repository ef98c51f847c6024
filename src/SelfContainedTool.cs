/*
 * Switches between two child objects for the window and inventory looks, without changing any
 * sprite.
 */
using UnityEngine;

public class SelfContainedTool : Tool
{
    [SerializeField]
    private GameObject wndViewObject;

    [SerializeField]
    private GameObject invViewObject;

    protected override void SetWndView()
    {
        wndViewObject.SetActive(true);
        invViewObject.SetActive(false);
    }

    protected override void SetInvView()
    {
        wndViewObject.SetActive(false);
        invViewObject.SetActive(true);
    }
}
