using System.Collections.Generic;
using GameLogic;
using UnityEngine;

public class DebugMap : DebugWindow {
    private Vector2 scrollPosition;
    private List<string> saveNames;

    private List<MainSceneContainer> availableScenes = new List<MainSceneContainer>();

    protected override void WindowFunction(int windowID) {
            scrollPosition = GUILayout.BeginScrollView(
            scrollPosition,
            GUILayout.Width(windowRect.width - 15),
            GUILayout.Height(windowRect.height - 50));

			foreach (MainSceneContainer container in availableScenes) {
        GUIDrawSceneControls (container);
			}

	GUILayout.EndScrollView();

        base.WindowFunction(windowId);
    }

    private void GUIDrawSceneControls(GameLogic.Container container)
    {
        GUILayout.BeginHorizontal();
        GUILayout.Label(container.ID);
        GUILayout.FlexibleSpace();
        if (GUILayout.Button("Go to")) {
          QuickAutoPlayer.Instance.Walk();
        }
        GUILayout.EndHorizontal();
    }

    protected override void Update() {
        if (Input.GetKeyDown(openCloseKeyCode)) {
            isVisible = !isVisible;
            //Refresh all data
            if (isVisible && Playfield.Current != null)
            {
                availableScenes = ContainerFinder.FindAvailableMainScenes(Playfield.Current.Container);
            }
            else
            {
                availableScenes.Clear();
            }
        }
    }
}
