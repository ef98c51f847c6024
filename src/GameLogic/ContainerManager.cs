/*
 * Owns all containers by ID. Construction loads them through ContainerLoader, and during loading
 * Container constructors register themselves via AddContainer. Initialize must then be called once
 * with the EventManager so every container wires up its links and event statistics.
 */
using UnityEngine;
using System.Collections.Generic;


namespace GameLogic
{
    public class ContainerManager
    {
        public ContainerManager()
        {
            ContainerLoader.LoadTo(this);
        }

        #region Functions

        public void AddContainer(Container container)
        {
            // Dictionary.Add throws ArgumentException when an ID is already registered, so
            // container IDs must be unique.
            containers.Add(container.ID, container);
        }

        public Container GetContainer(string id)
        {
            Container result = null;

            // Null and unknown IDs both return null instead of throwing.
            if (id != null)
            {
                if (containers.ContainsKey(id))
                    result = containers[id];
            }

            return result;
        }

        public void Initialize(EventManager eventManager)
        {
            foreach (Container container in containers.Values)
                container.Initialize(eventManager);
        }

        public void Dump()
        {
            Debug.Log("****************************** CONTAINERS DUMP ******************************"); 
            foreach (Container container in containers.Values)
            {
                container.Dump();
            }

            Debug.Log("*****************************************************************************"); 
        }
        #endregion

        #region Variables

        public Dictionary<string, Container> containers = new Dictionary<string, Container>();
        #endregion
    }
}
