/*
 * In Awake, if the Game or Panel instance is required but absent, hides disableTemporaryObject and
 * asks each missing one to load its required level. It then waits frame by frame until every
 * required instance exists before showing the object again. Nothing is hidden when nothing is
 * missing.
 */
using System.Collections;
using UnityEngine;

public class DependencyLevelsLoader : MonoBehaviour
{
    [SerializeField] GameObject disableTemporaryObject;
    [SerializeField] bool loadGame;
    [SerializeField] bool loadPanel;

    void Awake() {
        if (GameNeedLoading() || PanelNeedLoading()) {
            StartCoroutine(LoadingCoroutine());
        }
    }

    IEnumerator LoadingCoroutine() {
        disableTemporaryObject.SetActive(false);
        
        if (GameNeedLoading()) Game.LoadRequiredLevel();
        if (PanelNeedLoading()) Panel.LoadRequiredLevel();

        while (GameNeedLoading() || PanelNeedLoading()) yield return null;
        
        disableTemporaryObject.SetActive(true);
    }

    bool GameNeedLoading()
    {
        return loadGame && Game.Instance == null;
    }
    
    bool PanelNeedLoading()
    {
        return loadPanel && Panel.Instance == null;
    }
}
