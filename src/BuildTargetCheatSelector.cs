using UnityEngine;

using System;

public class BuildTargetCheatSelector : MonoBehaviour {

    [SerializeField]
    private string[] allowedUsersInBetaBuilds;

    [SerializeField]
    private GameObject allDebugObjects;
    [SerializeField]
    private GameObject internalDebugObjects;
    [SerializeField]
    private CheatsController cheatsController;

    private void Awake() {
        if ( !BuildSettings.Instance.IsInternalBuild) {
            allDebugObjects.SetActive(false);
        }
    }

    private void Start() {
        // Handle player that was loaded already.
        if ( PlayerDB.Instance != null && PlayerDB.Instance.CurrentPlayer != null)
        {
            OnCurrentPlayerLoaded(PlayerDB.Instance.CurrentPlayer);
        }
    }

    public void OnCurrentPlayerLoaded(Player currentPlayer) {
        if (BuildSettings.Instance.IsBetaBuild) {
            internalDebugObjects.SetActive(false);
            cheatsController.AllowDebugToolApply = false;

            bool isPlayerAllowedToUseCheats = currentPlayer != null && Array.Exists(allowedUsersInBetaBuilds, s => s == currentPlayer.Name);
            allDebugObjects.SetActive(isPlayerAllowedToUseCheats);
        }
    }
}
