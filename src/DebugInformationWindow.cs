using UnityEngine;
using UnityEngine.SceneManagement;

public class DebugInformationWindow : DebugWindow {
    [SerializeField]
    private float FPSInterval = .5f;

    private float accumulatedTime;
    private int framesCounter;
    private float fps;
    private float currentMaxFPS;
    private float maxFPS;

    private string fpsMessage;

    protected override void WindowFunction(int windowID) {
        HitInfo hitInfo = InputDispatcher.Instance.LastHitInfo;
        IPointer pointerInfo = hitInfo != null ? hitInfo.Pointer : MousePointer.ConnectedMouse;

        Renderer renderer = null;
        string hitObjectName = "(none)";

        if (hitInfo != null && hitInfo.GameObject != null) {
            hitObjectName = hitInfo.GameObject.name;
            renderer = hitInfo.GameObject.GetComponent<Renderer>();
        }
        string messageObject = string.Format("Pointed object: {0}", hitObjectName);
        string messageMousePosition = string.Format("Mouse Position: ({0}, {1})",
            pointerInfo.Position.x, pointerInfo.Position.y);
        string messageMouseWorldPosition = string.Format("World mouse Position: ({0}, {1})",
            pointerInfo.WorldPosition.x, pointerInfo.WorldPosition.y);
        
        string messageCurrentScene
            = string.Format("Current scene: {0}", GetCurrentSceneName());

        GUI.Label(new Rect(10, 20, 300, 50), fpsMessage);
        GUI.Label(new Rect(10, 40, 300, 50), messageMousePosition);
        GUI.Label(new Rect(10, 60, 300, 50), messageMouseWorldPosition);
        GUI.Label(new Rect(10, 80, 300, 50), messageObject);

        if (renderer != null)
        {
            GUI.Label(new Rect(10, 100, 300, 50), string.Format("Sorting Layer: {0}, Order {1}", renderer.sortingLayerName, renderer.sortingOrder));
        }

        GUI.Label(new Rect(10, 120, 300, 50), messageCurrentScene);
        GUI.Label(new Rect(40, 145, 300, 50), "Press D to turn off/on");
        base.WindowFunction(windowId);
    }

    protected override void Update() {
        base.Update();
        if (isVisible) {
            UpdateFPSCounter();
        }
    }

    private void UpdateFPSCounter() {
        float deltaTime = Time.unscaledDeltaTime;
        accumulatedTime += deltaTime;
        if (1f / deltaTime < currentMaxFPS || currentMaxFPS == 0) {
            currentMaxFPS = 1f / deltaTime;
        }
        framesCounter++;
        if (accumulatedTime >= FPSInterval) {
            fps = (float) framesCounter / accumulatedTime;
            maxFPS = currentMaxFPS;
            fpsMessage = string.Format("FPS: {0, 5}, min {1, 5}", Mathf.Round(fps), Mathf.Round(maxFPS));
            accumulatedTime = 0;
            framesCounter = 0;
            currentMaxFPS = 1f / deltaTime;
        }
    }

    private string GetCurrentSceneName() {
        return Playfield.Current != null
           ? Playfield.Current.ContainerID
           : SceneManager.GetActiveScene().name;
    }
}
