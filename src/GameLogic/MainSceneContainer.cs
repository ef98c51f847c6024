/*
 * Treats a main scene as the head of a group: every container reachable over links without passing
 * through another MainSceneContainer. Initialize gathers that group over all links, copies this
 * scene's SectionID onto each member, and reads the visited flag from player data. The group flags
 * are recomputed only when UpdateSceneContainetStatistics is called. OnVisualRepresentationLoaded
 * stores the visit persistently.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using GameLogic;


namespace GameLogic
{
    public class MainSceneContainer : Container
    {
        #region constructors

        public MainSceneContainer(ContainerManager manager, string id)
            : base(manager, id)
        {
        }
        
        public MainSceneContainer(string id)
            : base(id)
        {
        }

        #endregion

        #region Methods

        public void UpdateSceneContainetStatistics()
        {
            List<Container> availableGroupContainers = FindAvailableGroupContainers();

            // The hint and collection flags consider only the part of the group reachable over
            // currently open links.
            GroupHasHintableEvents = availableGroupContainers.Exists((c) => c.HasHintableEvents);

            GroupHasCollectionEvents = availableGroupContainers.Exists((c) =>
                c.FindEvents<CollectionEvent>((e) => e.CanBeCompleted).Count > 0);

            // This flag spans the whole group gathered at Initialize, whether its links are open
            // or not; the list always holds at least this container after Initialize.
            AllHintableGroupEventsCompleted = !sceneContainers.Exists((c) => !c.AllHintableEventsCompleted);
        }

        public override void Initialize(EventManager eventManager)
        {
            base.Initialize(eventManager);

            // The start container is added first, so the walk includes this scene but stops at
            // neighbouring main scenes.
            AddSceneContainers(sceneContainers, this);
            foreach (var container in sceneContainers)
            {
                // The loop also visits this container, so its SectionID is reassigned to itself.
                container.SectionID = SectionID;
            }

            IsVisited = Array.Exists(PlayerDB.Data.GetArrayValue(visitedMainSceneKey), s => s == ID);
        }
        
        public bool ContainsContainer(Container container)
        {
            return sceneContainers.Contains(container);
        }

        private void AddSceneContainers(
            List<Container> sceneContainers, 
            Container currentContainer, 
            bool availableOnly = false)
        {
            // The Contains check stops the walk on cycles and on duplicate paths.
            if (sceneContainers.Contains(currentContainer))
                return;

            sceneContainers.Add(currentContainer);
            foreach (var link in currentContainer.GetLinks(availableOnly))
            {
                if (!(link.Neighbour is MainSceneContainer))
                    AddSceneContainers(sceneContainers, link.Neighbour, availableOnly);
            }
        }

        private List<Container> FindAvailableGroupContainers() 
        {
            List<Container> result = new List<Container>();
            // Rebuilt on each call, because link availability changes as events complete.
            AddSceneContainers(result, this, availableOnly: true);
            return result;
        }

        public override void OnVisualRepresentationLoaded()
        {
            List<string> visitedScenes = new List<string>(PlayerDB.Data.GetArrayValue(visitedMainSceneKey));
            // Adding the ID only once keeps the stored array free of duplicates on repeated loads.
            if (!visitedScenes.Contains(ID))
                visitedScenes.Add(ID);

            PlayerDB.Data.SetValue(visitedMainSceneKey, visitedScenes.ToArray());
            IsVisited = true;
        }

        public override void Dump()
        {
            base.Dump();

            string scText = string.Empty;
            foreach (Container c in sceneContainers)
            {
                scText += (scText != string.Empty ? "," : string.Empty) + c.ID;
            }
            
            Debug.LogFormat("******* scene containers of {0}: {1}", ID, scText);

            foreach (Container c in sceneContainers)
            {
                // Skips itself, because base.Dump already printed it and calling Dump on this
                // would recurse without end.
                if (c == this)
                    continue;

                c.Dump();
            }

            Debug.LogFormat("******* main scene containers completed");
        }
        #endregion

        #region Properties

        public bool IsVisited { get; private set; }

        public bool GroupHasHintableEvents { get; protected set; }

        public bool GroupHasCollectionEvents { get; protected set; }

        public bool AllHintableGroupEventsCompleted { get; protected set; }

        #endregion

        #region Variables

        private const string visitedMainSceneKey = "VISITED_MAIN_SCENES";

        private List<Container> sceneContainers = new List<Container>();

        #endregion
    }
}
