/*
 * Gives a tool its window and inventory looks by swapping the sprite on its SpriteRenderer. Each
 * sprite is loaded from Resources using the tool's Name and Part, with fallbacks, and is kept
 * after the first load.
 */
using UnityEngine;

public class DefaultTool : Tool
{
    Sprite invSprite;
    Sprite wndSprite;

    [SerializeField]
    private string wndSpriteFormatString = "Tools/{0}/wnd";

    [SerializeField]
    private string wndSpriteWithPartFormatString = "Tools/{0}/wnd_{1}";

    [SerializeField]
    private string invSpriteFormatString = "Tools/{0}/inv";

    protected override void SetWndView()
    {
        // Tries the part-specific path first: for Name "hammer" and Part "2" that is
        // "Tools/hammer/wnd_2", then "Tools/hammer/wnd", then the shared no_tool sprite.
        if (wndSprite == null && !string.IsNullOrEmpty(Part))
        {
            wndSprite = Resources.Load<Sprite>(string.Format(wndSpriteWithPartFormatString, Name, Part));
        }
        if (wndSprite == null)
        {
            wndSprite = Resources.Load<Sprite>(string.Format(wndSpriteFormatString, Name));
        }
        if (wndSprite == null)
        {
            Debug.LogWarningFormat("Can not load wnd.png for tool {0}. Creating temporary sprite.", Name);
            wndSprite = Resources.Load<Sprite>("Tools/no_tool/wnd");
        }
        GetComponent<SpriteRenderer>().sprite = wndSprite;
    }

    protected override void SetInvView()
    {
        if (invSprite == null)
        {
            invSprite = Resources.Load<Sprite>(string.Format(invSpriteFormatString, Name));
        }
        if (invSprite == null)
        {
            Debug.LogWarningFormat("Can not load inv.png for tool {0}. Creating temporary sprite.", Name);
            invSprite = Resources.Load<Sprite>("Tools/no_tool/inv");
        }
        GetComponent<SpriteRenderer>().sprite = invSprite;
    }
}
