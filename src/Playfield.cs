/*
 * Scene component that ties a playfield scene, named by its ContainerID, to its GameLogic
 * container and records it as the player's last loaded level. Awake registers it as Current and,
 * if the Game or Panel instance is missing, deactivates it and loads the required scene.
 * OnGameLoaded and OnPanelLoaded later reactivate it through OnRequiredSceneLoaded once both
 * exist. It also supplies the InputBlocker behind the static IsBlocked check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GameLogic;

/// <summary>
/// Implementation of the Container Visual Representation in the Unity.
/// Every playfield level has one instance.
/// </summary>
public class Playfield : MonoBehaviour
{
    /// <summary>
    /// Current playfield visible instance.
    /// </summary>
    public static Playfield Current { get; private set; }

    /// <summary>
    /// Current container ID.
    /// </summary>
    public string ContainerID { get; private set; }

    private InputBlocker _inputBlocker;

    [SerializeField]
    private bool saveLastLoadedLevel = true;

    private void Awake()
    {
        Current = this;
        // The active scene's name doubles as the container ID used to look up the GameLogic
        // container.
        ContainerID = SceneManager.GetActiveScene().name;

        if (Game.Instance == null)
        {
            gameObject.SetActive(false);
            Game.LoadRequiredLevel();
        }
        else
        {
            Container.OnVisualRepresentationLoaded();
            SaveLastLoadedLevel();
        }

        // Checked independently of the Game branch, so one Awake may request both required scenes.
        if (Panel.Instance == null)
        {
            gameObject.SetActive(false);
            Panel.LoadRequiredLevel();
        }
        else
        {
            Panel.Instance.SetDefaultMode(false);
        }
    }

    public void OnGameLoaded()
    {
        Container.OnVisualRepresentationLoaded();
        SaveLastLoadedLevel();
        OnRequiredSceneLoaded();
    }

    private void SaveLastLoadedLevel()
    {
        if (saveLastLoadedLevel)
        {
            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName(ContainerID, Container.SectionID);
        }

        // The player is saved even when saveLastLoadedLevel is off.
        PlayerDB.Instance.CurrentPlayer.Save();
    }

    public void OnPanelLoaded()
    {
        Panel.Instance.SetDefaultMode(true);
        OnRequiredSceneLoaded();
    }

    public void OnRequiredSceneLoaded()
    {
        // Called after each required scene loads; the object stays inactive until both Game and
        // Panel exist.
        if (Game.Instance != null && Panel.Instance != null)
        {
            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Entry point to the GameLogic click functionality.
    /// </summary>
    public GameLogic.Container Container
    {
        get
        {
            // Looked up on every access instead of cached, so EventManager.Instance must be set.
            return EventManager.Instance.Containers.GetContainer(ContainerID);
        }
    }

    private void GetHierarchyContainer(GameLogic.ContainerZone.ContainerQuery query)
    {
        query.result = Container;
    }

    private void Start()
    {
        if (ModalWindowManager.Instance != null)
        {
            ModalWindowManager.Instance.UpdateFadeState();
        }
    }

    /// <summary>
    /// Sets the activeness of the visual representation 
    /// </summary>
    public bool IsActive
    {
        get
        {
            return gameObject.activeSelf;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Destroys the visual representation.
    /// </summary>
    public void Destroy()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Keeps a newer playfield that already replaced Current in its own Awake from being
        // cleared.
        if (Current == this)
        {
            Current = null;
        }
    }

    public InputBlocker InputBlocker
    {
        get
        {
            if (_inputBlocker == null)
            {
                _inputBlocker = GetComponent<InputBlocker>();
                if (_inputBlocker == null)
                {
                    // Added on first use when the object has none, so the getter never returns
                    // null.
                    _inputBlocker = gameObject.AddComponent<InputBlocker>();
                }
            }

            return _inputBlocker;
        }
    }

    public static bool IsBlocked
    {
        // False when no playfield is current; otherwise true while the blocker is not respondable.
        get { return Current != null && !Current.InputBlocker.IsRespondable; }
    }
}
