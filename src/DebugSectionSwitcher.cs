using System;
using GameLogic;
using UnityEngine;

public class DebugSectionSwitcher : MonoBehaviour {
    [SerializeField]
    private string[] eventsToComplete;

    [SerializeField]
    private EventDependencyRecord[] additionalDependencies;

    [SerializeField]
    private string workOnlyIfObjectExist;

    private void Update() {
        if (Input.GetKeyDown(KeyCode.F4)) {
            SwitchToNextSection();
        }
    }

    private void SwitchToNextSection() {
        if (PlayerDB.Instance.CurrentPlayer.GetLastLoadedLevelName(null) != null) {
            Debug.LogErrorFormat("DebugSectionSwitcher: Can not switch game section if the game is already started");
            return;
        }
        if (GameObject.Find(workOnlyIfObjectExist) == null) {
            Debug.LogErrorFormat("DebugSectionSwitcher can not find object {0}", workOnlyIfObjectExist);
            return;
        }
        foreach (string eventID in eventsToComplete) {
            GameLogic.Event currentEvent = EventManager.Instance.GetEvent(eventID);
            if (!currentEvent.IsCompleted) {
                EventDependencyRecord[] eventDependencies =
                    Array.FindAll(additionalDependencies, d => d.mainEvent == eventID);
                foreach (EventDependencyRecord d in eventDependencies) {
                    foreach (string e in d.eventsToComplete) {
                        EventManager.Instance.GetEvent(e).Complete(true);
                    }
                }
                currentEvent.Complete(true);
                break;
            }
        }
    }

    [Serializable]
    public class EventDependencyRecord {
        public string mainEvent;
        public string[] eventsToComplete;
    }

}
