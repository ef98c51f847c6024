/*
 * Fills a ContainerManager with containers by delegating to ManualContainerDB; the manager's
 * constructor calls it.
 */
using GameLogic;
using UnityEngine;


namespace GameLogic
{
    public static class ContainerLoader
    {
        #region

        public static void LoadTo(ContainerManager manager)
        {
            ManualContainerDB.LoadTo(manager);
        }
        #endregion
    }
}
