/*
 * Hides itself when MoreGamesPageBuilder lacks its required resource. Otherwise, a press while
 * enabled opens the more-games dialog.
 */
using UnityEngine;

public class MoreGamesButton : MonoBehaviour
{
    void Start()
    {
        if (!MoreGamesPageBuilder.HasRequiredResource())
        {
            gameObject.SetActive(false);
        }
    }

    void OnPress()
    {
        if (enabled)
        {
            MoreGamesDialog.Create();
        }
    }
}
