/*
 * Persistent panel singleton that owns a fixed set of named modes and switches between them. Awake
 * registers the modes and keeps the object across scene loads, and asks Game to load its required
 * level when no Game instance exists. Start broadcasts OnInitPanel to children and then tells the
 * current playfield the panel is loaded. A mode switch calls OnUnSetMode on the old mode and
 * OnSetMode on the new one, then broadcasts OnSetPanelMode with the instant flag.
 */
using UnityEngine;
using System.Collections.Generic;
using ObjectsExtensionMethods;
using UnityEngine.SceneManagement;

public class Panel : MonoBehaviour {

	[SerializeField]
	private string defaultMode = "Quest";

	private static Panel _instance;

	public event System.EventHandler PlayfieldClick;
	
	/// <summary>
	/// Finds the first Panel in the loaded scenes on first access and caches it; if no Panel
	/// exists, the result is null.
	/// </summary>
	public static Panel Instance {
		get {
			if (_instance != null)
				return _instance;
			_instance = FindObjectOfType<Panel>();
			return _instance;
		}
	}

	private static bool levelLoaded;

	private static string sceneName = "Panel";

	private Dictionary<string, PanelMode> modes = new Dictionary<string, PanelMode>();

	private PanelMode currentMode;
	
	void Start() {
		InitPanel();
	}

	private void InitPanel() {
		this.BroadcastMessage("OnInitPanel", this, SendMessageOptions.DontRequireReceiver);
		if (Playfield.Current) {
			Playfield.Current.OnPanelLoaded();
		}
	}

	void RegisterMode(PanelMode mode) {
		// Registration is keyed by Name, so a later mode with the same name replaces an earlier
		// one.
		modes[mode.Name] = mode;
	}

	void RegisterModes() {
		RegisterMode(new PanelModeQuest(this));
		RegisterMode(new PanelModeClean(this));
		RegisterMode(new PanelModeHO(this));
		RegisterMode(new PanelModeMinigame(this));
		RegisterMode(new PanelModeComics(this));
	}

	public void SetMode(string modeName, bool instantly = false) {
		if (!modes.ContainsKey(modeName)) {
			Debug.LogErrorFormat("Panel mode {0} does not exist.", modeName);
			return;
		}
		SetMode(modes[modeName], instantly);
	}

	public void SetDefaultMode(bool instantly = false) {
		SetMode(defaultMode, instantly);
	}

	public void SetMode(PanelMode panelMode, bool instantly = false) {
		// Setting the mode that is already current does nothing: no unset or set callbacks run and
		// nothing is broadcast.
		if (currentMode == panelMode)
			return;
		if (currentMode != null)
			currentMode.OnUnSetMode();
		currentMode = panelMode;
		currentMode.OnSetMode();
		this.BroadcastMessage("OnSetPanelMode", instantly, SendMessageOptions.DontRequireReceiver);
	}

	public PanelMode GetModeByName(string modeName) {
		// An unknown name throws KeyNotFoundException here, whereas SetMode logs an error and
		// returns.
		return modes[modeName];
	}

	public T GetMode<T>() where T : class {
		// Returns the first registered mode that is a T, in dictionary enumeration order, or null
		// if none matches.
		foreach (var mode in modes) {
			if (mode.Value is T)
				return mode.Value as T;
		}
		return null;
	}

	public PanelMode CurrentMode {
		get { return currentMode; }
	}
	
	public static void LoadRequiredLevel() {
		if (!levelLoaded) {
			SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
			levelLoaded = true;
		}
	}

	private InputBlocker _inputBlocker;

	public InputBlocker InputBlocker {
		// Fetched once from this object and cached on first use.
		get { return _inputBlocker ?? (_inputBlocker = GetComponent<InputBlocker>()); }
	}

	void Awake() {

		RegisterModes();
		DontDestroyOnLoad(gameObject);
		if (Game.Instance == null) {
			Game.LoadRequiredLevel();
		}
	}

	public void OnPlayfieldClick() {
		if (PlayfieldClick != null) {
			PlayfieldClick(this, System.EventArgs.Empty);
		}
	}

	/// <summary>
	/// Clears the static cache and the load flag, so a later LoadRequiredLevel loads the panel
	/// scene again.
	/// </summary>
	public void Destroy() {
		_instance = null;
		levelLoaded = false;
		Destroy(gameObject);
	}

	void OnDestroy() {
		// The cache is cleared only when it points at this object, so destroying some other Panel
		// leaves the cached one in place.
		if (_instance == this)
			_instance = null;
	}
}
