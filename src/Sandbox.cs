using UnityEngine;
using UnityEngine.SceneManagement;
using GameLogic;

/// <summary>
/// Component to put on the object to be the controller of sandbox mode.
/// </summary>
public class Sandbox : MonoBehaviour
{
    private static Sandbox _instance;

    public static Sandbox Instance
    {
        get { if (_instance == null) _instance = FindObjectOfType<Sandbox>(); return _instance; }
    }


    string sceneContainerToReturn;
    string sandboxedScene;


    /// <summary>
    /// Gets a value indicating whether this <see cref="Sandbox"/> is active i.e. in sandbox mode.
    /// </summary>
    public static bool IsActive
    {
        get { return Instance.sandboxedScene != null; }
    }


    /// <summary>
    /// Loads the scene with the specified levelName in the sandbox mode.
    /// </summary>
    /// <param name="levelName">Level name.</param>
    /// <param name="saveData">Save data for the sandbox scene.</param>
    public void LoadScene(string levelName, DictionaryFile saveData = null)
    {
        if (sandboxedScene != null)
        {
            Debug.LogErrorFormat(gameObject, "Sandbox: scene is already in sandboxed mode.");
            return;
        }

        sceneContainerToReturn = Playfield.Current.ContainerID;
        sandboxedScene = levelName;

        Panel.Instance.Destroy();

        if (saveData != null)
        {
            PlayerDB.Instance.CurrentPlayer.SetSandboxMode(saveData);
        }
        else
        {
            PlayerDB.Instance.CurrentPlayer.SetSandboxMode(true);
        }

        EventManager.Instance.Init();

        Game.Instance.LoadScene(levelName);

        Debug.LogFormat(gameObject, "Sandbox: entering sandboxed mode for {0}", levelName);
    }

    /// <summary>
    /// Loads the scene with specified levelName in sandbox mode and specified completed events.
    /// </summary>
    /// <param name="levelName">Level name.</param>
    /// <param name="completedEvents">Completed events.</param>
    public void LoadScene(string levelName, string[] completedEvents)
    {
        DictionaryFile saveData = new DictionaryFile();
        int index = 1;
        foreach (string eventID in completedEvents)
        {
            string saveKey = global::GameLogic.Event.GetSaveKey(eventID);
            saveData.SetValue<int>(saveKey, index++);
        }

        LoadScene(levelName, saveData);
    }

    void OnBeforeLevelLoading(string levelName)
    {
        if (IsActive && levelName != sandboxedScene)
        {
            Game.Instance.RerouteNextLoadScene = sceneContainerToReturn;

            Panel panel = Panel.Instance;
            if (panel != null)
            {
                panel.Destroy();
            }
        }
    }

    void OnLevelWasLoaded()
    {
        if (sandboxedScene == null)
        {
            return;
        }

        if (Playfield.Current == null || Playfield.Current.ContainerID != sandboxedScene)
        {            
            CloseSandboxMode();
        }
    }

    private void CloseSandboxMode()
    {
        PlayerDB.Instance.CurrentPlayer.SetSandboxMode(false);

        sandboxedScene = null;
        sceneContainerToReturn = null;

        EventManager.Instance.Init();

        Debug.LogFormat(gameObject, "Sandbox: closed.");
    }
}
