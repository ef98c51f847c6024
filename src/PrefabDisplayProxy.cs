/*
 * Message display that creates its message object from a prefab on the first show, parents it
 * here, and forwards every show and hide to that object's IMessageDisplay. Hide does nothing
 * before the first show.
 */
using UnityEngine;

public class PrefabDisplayProxy : MonoBehaviour, IMessageDisplay {

    [SerializeField]
    private GameObject messagePrefab;

    private GameObject instantiatedMessage;

    void IMessageDisplay.HideMessage()
    {
        if (instantiatedMessage != null)
        {
            instantiatedMessage.GetComponent<IMessageDisplay>().HideMessage();
        }
    }

    void IMessageDisplay.ShowMessage(string textKey)
    {
        // Unity's null check also treats a destroyed object as missing, so after the message
        // destroys itself, as PrefabMessageDisplay does on hide, the next show creates a new
        // instance.
        if (instantiatedMessage == null)
        {
            CreatePrefab();
        }
        instantiatedMessage.GetComponent<IMessageDisplay>().ShowMessage(textKey);
    }

    private void CreatePrefab()
    {
        instantiatedMessage = GameObject.Instantiate(messagePrefab);
		instantiatedMessage.SetActive(true);
        // The default SetParent keeps the instance's world position instead of its local one.
        instantiatedMessage.transform.SetParent(transform);
    }


}
