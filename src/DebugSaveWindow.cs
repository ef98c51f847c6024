using System.Collections.Generic;
using UnityEngine;

public class DebugSaveWindow : DebugWindow {
    [SerializeField]
    private DebugSaveManager debugSaveManager;

    private string newSaveName = string.Empty;
    private Vector2 scrollPosition;

    private List<string> saveNames;

    protected override void WindowFunction(int windowID) {
        if (Playfield.Current != null) {
            GUIDrawNewSaveControls();
        }

        scrollPosition = GUILayout.BeginScrollView(
          scrollPosition,
          GUILayout.Width(windowRect.width - 15),
          GUILayout.Height(windowRect.height - 50));

        foreach (string saveName in PlayerDB.Instance.CurrentPlayer.GetNamedSavesList()) {
            GUIDrawSaveControls(saveName);
        }

        GUILayout.EndScrollView();

        base.WindowFunction(windowId);
    }

    private void GUIDrawNewSaveControls() {
        GUILayout.BeginHorizontal();
        newSaveName = GUILayout.TextField(newSaveName, 16, GUILayout.Width(150));
        if (GUILayout.Button("Save") && newSaveName.Length > 0) {
            debugSaveManager.SaveNamed(newSaveName);
        }
        GUILayout.EndHorizontal();
    }

    private void GUIDrawSaveControls(string saveName) {
        GUILayout.BeginHorizontal();
        GUILayout.Label(saveName);
        GUILayout.FlexibleSpace();
        if (GUILayout.Button("Load")) {
            debugSaveManager.LoadNamed(saveName);
        }
        if (GUILayout.Button("Remove")) {
            PlayerDB.Instance.CurrentPlayer.RemoveNameDataFile(saveName);
        }
        if (Playfield.Current != null && GUILayout.Button("Overwrite")) {
            newSaveName = saveName;
            debugSaveManager.SaveNamed(newSaveName);
        }
        GUILayout.EndHorizontal();
    }

    protected override void Update() {
        if (Input.GetKeyDown(openCloseKeyCode)) {
            isVisible = !isVisible;
            if (PlayerDB.Instance.IsEmpty) {
                isVisible = false;
            }
        }
    }

}
