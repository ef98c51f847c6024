using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Runtime.InteropServices;

/// <summary>
/// Any game-specific logic. (Singleton)
/// </summary>
public class Game : MonoBehaviour
{
	private static Game _instance;

	public static Game Instance
	{
		get { return _instance ?? (_instance = GameObject.FindObjectOfType<Game>()); }
	}

    private static bool isSceneLoaded;

    private static bool isSceneLoadedAsDependency;

    private static DataStorage dataStorage;

    private PlayerDB playerDB;

    private static GameCursor cursor;

    public static GameCursor Cursor
    {
        get { return cursor ?? (cursor = Instance.GetComponentInChildren<GameCursor>()); }
    }

    private static GameSettings settings;

    public static GameSettings Settings
    {
        get
        {
            if (settings == null && Instance != null) settings = Instance.GetComponentInChildren<GameSettings>();
            return settings;
        }
    }

    [SerializeField]
    private string gameName;

    [SerializeField]
    private string companyName = "Example Softworks";

    [SerializeField]
    private string CEGameNameLocalisationKey = "TITLE_CE";

    [SerializeField]
    private string SEGameNameLocalisationKey = "TITLE_SE";

    [SerializeField]
    private bool searchForWindowHandle = true;

    [SerializeField]
    private string startingScene = "PellaRaLogoScreen";

    [SerializeField]
    private string startingWindowTitle = string.Empty;

    public string CompanyName
    {
        get
        {
            return companyName;
        }
    }

    public string GameName
    {
        get
        {
            return gameName;
        }
    }

    [SerializeField]
    private CheatsController cheatsController;

    public CheatsController CheatsController
    {
        get { return cheatsController; }
    }

    void Awake()
	{
		DontDestroyOnLoad(gameObject);
        if (!isSceneLoadedAsDependency)
        {
            SceneManager.LoadScene(startingScene);
        }

        if (searchForWindowHandle)
        {
            WindowPtr = FindWindow(null, startingWindowTitle);
        }

        if (WindowPtr != (System.IntPtr)0)
        {
            SetWindowText(WindowPtr, GetWindowTitle());
        }

        if (WindowPtr == (System.IntPtr)0)
        {
            Debug.LogErrorFormat("Can not find WindowPtr by window title.");
        }

        GameStrings.Instance.DumpInfo();

        if (Playfield.Current)
        {
            Playfield.Current.OnGameLoaded();
        }
    }

    private static string sceneName = "Game";

    public static void LoadRequiredLevel()
    {
        if (!isSceneLoaded)
        {
            SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
            isSceneLoaded = true;
            isSceneLoadedAsDependency = true;
        }
    }

    public string GetWindowTitle()
    {
        string gameNameKey = BuildSettings.Instance.IsCEBuild ? CEGameNameLocalisationKey : SEGameNameLocalisationKey;
        return GameStrings.Instance.HasString(gameNameKey) ? GameStrings.Instance.GetString(gameNameKey) : GameName;
    }

    public string PreviousPlayfieldID
    {
        get;
        private set;
    }

    public string RerouteNextLoadScene { get; set; }

    public void LoadScene(string levelName)
    {
        if (Playfield.Current) {
            BroadcastMessage("OnBeforeLevelLoading", levelName);
            Playfield.Current.SetRespondable(false);
            PreviousPlayfieldID = Playfield.Current.ContainerID;
        }
        if (RerouteNextLoadScene != null)
        {
            levelName = RerouteNextLoadScene;
            RerouteNextLoadScene = null;
        }

        StartCoroutine(LoadSceneCoroutine(levelName));
    }

    static IEnumerator LoadSceneCoroutine(string levelName)
    {
        Fade.Instance.HidePlayfield();

        yield return new WaitForSeconds(0.1f);

        var startTime = Time.time;
        SceneManager.LoadScene(levelName);
        Debug.LogFormat(Playfield.Current != null ? Playfield.Current.gameObject : null, "Level {0} loaded in {1} seconds.", levelName, Time.time - startTime);
    }

	// load scene identified by the player's last loaded level; if any
	public bool LoadLastLoadedLevel(string sectionID = null)
    {
        string lastLoadedLevelName = PlayerDB.Instance.CurrentPlayer.GetLastLoadedLevelName(sectionID);
        if (lastLoadedLevelName == null) return false;
        LoadScene(lastLoadedLevelName);
        return true;
    }

    void OnDestroy()
    {
        PlayerDB.Instance.CurrentPlayer.Save();
        if (Playfield.Current) Destroy(Playfield.Current.gameObject);
    }

    public static void BroadcastMessage(string message, object param)
    {
        foreach (var go in GameObject.FindObjectsOfType<GameObject>())
        {
            if (go && go.transform.parent == null)
                go.gameObject.BroadcastMessage(message, param, SendMessageOptions.DontRequireReceiver);
        }
    }

	public static void Quit()
	{
	    Application.Quit();
	}

    public static void Terminate(string message = null)
    {
        var terminateWith = GameStrings.Instance.HasString(message) ? GameStrings.Instance.GetString(message) : message;
        Debug.LogErrorFormat("Abnormal program termination {0}", terminateWith);
        Application.Quit();
    }

    public static void Terminate(System.Exception e)
    {
#if UNITY_STANDALONE

        Debug.LogException(e);

#endif

        Terminate();
    }

    // Get a handle to an application window.
    [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
    private static extern System.IntPtr FindWindow(string className, string windowName);

    // Set a new name of application window.
    [DllImport("user32.dll", EntryPoint = "SetWindowText", CharSet = CharSet.Unicode)]
    private static extern bool SetWindowText(System.IntPtr hwnd, string lpString);

    public static System.IntPtr WindowPtr { get; private set; }
}
