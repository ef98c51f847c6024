using System.Collections;
using UnityEngine;

public class DebugSaveManager : MonoBehaviour
{
    private bool isReloadingNow;

    private void Update() {
        if (isReloadingNow) {
            return;
        }
        if (Input.GetKeyDown(KeyCode.F5) && !IsModKeyPressed() && !PlayerDB.Instance.IsEmpty) {
            QuickSave();
        } else if (Input.GetKeyDown(KeyCode.F9) && !PlayerDB.Instance.IsEmpty) {
            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)) {
                LoadMainSave();
            } else if (!IsModKeyPressed()) {
                QuickLoad();
            }
        } else if (Input.GetKeyDown(KeyCode.F10) && !IsModKeyPressed() && !PlayerDB.Instance.IsEmpty) {
            StartCoroutine(ReloadPlayfield(false));
        }
    }

    private bool IsModKeyPressed() {
        return Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) 
            || Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt)
            || Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
    }

    private void QuickSave() {
        if (Playfield.Current == null) {
            return;
        }
        #if !PRODUCTION
        Debug.Log("Quick saving game by F5");
        #endif
        PlayerDB.Instance.CurrentPlayer.QuickSave();
    }

    private void LoadMainSave() {
        #if !PRODUCTION
        Debug.Log("Loading location start save file by Control+F9");
        #endif
        PlayerDB.Instance.CurrentPlayer.Load();
        StartCoroutine(ReloadPlayfield(true));
    }

    private void QuickLoad() {
        if (PlayerDB.Instance.CurrentPlayer.QuickSaveExists()) {
            #if !PRODUCTION
            Debug.Log("Quick loading game by F9");
            #endif
            PlayerDB.Instance.CurrentPlayer.QuickLoad();
            StartCoroutine(ReloadPlayfield(true));
        }
    }

    public void SaveNamed(string saveName) {
        if (Playfield.Current == null) {
            return;
        }
        PlayerDB.Instance.CurrentPlayer.SaveNamedDataFile(saveName);
    }

    public void LoadNamed(string saveName) {
        PlayerDB.Instance.CurrentPlayer.LoadNamedDataFile(saveName);
        StartCoroutine(ReloadPlayfield(true));
    }

    private IEnumerator ReloadPlayfield(bool reinitEventManager) {
        isReloadingNow = true;
        if (Playfield.Current != null) {
            Playfield.Current.IsActive = false;
        }
        if (reinitEventManager) {
            GameLogic.EventManager.Instance.Init();
            yield return null;
        }
        if (Playfield.Current != null) {
            Playfield.Current.Destroy();
            yield return null;
            yield return null;
            if (Panel.Instance != null) {
                Panel.Instance.Destroy();
            }
            yield return null;
            Game.Instance.LoadLastLoadedLevel();
        } else {
            Game.Instance.LoadLastLoadedLevel();
        }
        yield return null;
        yield return null;
        isReloadingNow = false;
    }
}
