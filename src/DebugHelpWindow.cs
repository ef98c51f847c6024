using UnityEngine;

public class DebugHelpWindow : DebugWindow {

    [SerializeField]
    private GameObject helpComponentsRoot;

    protected override void WindowFunction(int windowID) {
        IDebugHelpSource[] helpComponents = helpComponentsRoot.GetComponentsInChildren<IDebugHelpSource>();
        foreach ( IDebugHelpSource helpComponent in helpComponents) {
            foreach ( string helpInstruction in helpComponent.GetComponentHelp()) {
                GUILayout.Label(helpInstruction);
            }
        }
        base.WindowFunction(windowId);
    }
}
