/*
 * A map button bound to a scene container by ID. On Start it refreshes that container's
 * statistics, marks itself current if the container holds the last loaded container, and
 * broadcasts OnMapLinkInitialized to itself and its children so the mark, tooltip and scale
 * components can set themselves up. A click resumes the last loaded level or loads the container's
 * scene.
 */
using UnityEngine;
using GameLogic;

public class MapLink : MonoBehaviour 
{
    [SerializeField]
    private string containerID;

    private MainSceneContainer _container;

    public MainSceneContainer Container
    {
        get 
        {
            // Resolved once and cached; if the ID is unknown or the container is not a
            // MainSceneContainer it stays null and the lookup runs again on each access.
            return _container ?? (_container = EventManager.Instance.Containers.GetContainer(containerID) as MainSceneContainer);
        }
    }

    public bool IsEnabled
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

    public bool IsCurrent
    {
        get;
        private set;
    }

    private void Start()
    {
        if (Container != null)
        {
            Container.UpdateSceneContainetStatistics();

            IsCurrent = Container.ContainsContainer(ContainerFinder.GetLastLoadedContainer());

            BroadcastMessage("OnMapLinkInitialized", this);
        }
        else
        {
            Debug.LogFormat(gameObject, "MapLink can not find container {0}", containerID);
        }
    }

    public virtual void OnClickBegin()
    {
        if (IsCurrent)
        {
            Game.Instance.LoadLastLoadedLevel();
        }
        else
        {
            Game.Instance.LoadScene(containerID);
        }
    }
}
