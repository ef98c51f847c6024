using System;
using UnityEngine;

namespace ObjectsExtensionMethods
{
    public static class RespondabilityControlExtensionMethodsClass
    {
        /// <summary>
        /// Sets the state of the respondable.
        /// Object is respondable by default, or false if there is input blocker on it.
        /// </summary>
        /// <param name="gameObject">The game object.</param>
        /// <param name="isRespondable">if set to <c>true</c> [is respondable].</param>
        public static void SetRespondable(this GameObject gameObject, bool isRespondable)
        {
            var inputBlocker = gameObject.GetComponent<InputBlocker>();
            if (inputBlocker != null)
            {
                inputBlocker.IsRespondable = isRespondable;
            } else if (!isRespondable)
            {
                // If default respondability (true) - skipping
                gameObject.AddComponent<InputBlocker>().IsRespondable = false;
            }
        }

        /// <summary>
        /// Sets the state of the respondable.
        /// Monobehaviour is respondable by default, or false if there is input blocker on it.
        /// </summary>
        /// <param name="monoBehaviour">The mono behaviour.</param>
        /// <param name="isRespondable">if set to <c>true</c> [is respondable].</param>
        public static void SetRespondable(this MonoBehaviour monoBehaviour, bool isRespondable)
        {
            monoBehaviour.gameObject.SetRespondable(isRespondable);
        }

        /// <summary>
        /// Determines whether the specified game object is respondable.
        /// Object is respondable by default, or false if there is input blocker on it.
        /// </summary>
        /// <param name="gameObject">The game object.</param>
        /// <returns>
        ///   <c>true</c> if the specified game object is respondable; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsRespondable(this GameObject gameObject)
        {
            var inputBlocker = gameObject.GetComponent<InputBlocker>();
            return inputBlocker != null ? inputBlocker.IsRespondable : true;
        }

        /// <summary>
        /// Determines whether the game object and all parents are respondable.
        /// Object is respondable by default, or false if there is input blocker on it (or any its parent on the parent on the parent ...)
        /// </summary>
        /// <param name="gameObject">The game object.</param>
        /// <returns>
        ///   <c>true</c> if the specified game object is respondable; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsGlobalRespondable(this GameObject gameObject)
        {
            if (!gameObject.IsRespondable())
            {
                return false;
            }

            while (gameObject.transform.parent)
            {
                gameObject = gameObject.transform.parent.gameObject;
                if (!gameObject.IsRespondable())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified mono behaviour is respondable.
        /// Mono behaviour is respondable by default, or false if there is input blocker on its game object.
        /// </summary>
        /// <param name="monoBehaviour">The mono behaviour.</param>
        /// <returns>
        ///   <c>true</c> if the specified mono behaviour is respondable; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsRespondable(this MonoBehaviour monoBehaviour)
        {
            return monoBehaviour.gameObject.IsRespondable();
        }

        /// <summary>
        /// Determines whether the game object and all parents are respondable.
        /// Object is respondable by default, or false if there is input blocker on it or any its parent.
        /// </summary>
        /// <param name="monoBehaviour">The mono behaviour.</param>
        /// <returns>
        ///   <c>true</c> if the monoBehaviour and all the parents are respondable; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsGlobalRespondable(this MonoBehaviour monoBehaviour)
        {
            return monoBehaviour.gameObject.IsGlobalRespondable();
        }
    }
}
