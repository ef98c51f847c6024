/*
 * Scene singleton that picks the current task hint from a serialized list of event ranges and
 * shows it through the IMessageDisplay on the same object. Instance finds the object lazily and,
 * on first access, resolves each task's event IDs through EventManager, so EventManager must be
 * ready by then. A task is active when its from-event, if set, is completed and its to-event, if
 * set, is not. ShowMessage shows an explicit key or else the active task's key. The button
 * registers itself here so PlayAnimation can reach it.
 */
using System;

using UnityEngine;

public class SingleTaskManager : MonoBehaviour
{
	private static SingleTaskManager _instance = null;
    public static SingleTaskManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<SingleTaskManager>();
            }

            if(_instance != null && !_instance.isInitialized)
            {
                _instance.Initalize();
            }

            return _instance;
        }
    }

    private bool isInitialized = false;

    [SerializeField]
    TaskInfo[] tasks;

    public SingleTaskManagerButton SingleTaskManagerButton
    {
        get;
        set;
    }

    void Initalize()
    {
        if(!isInitialized)
        {
            foreach (var item in tasks)
            {
                item.CacheData();
            }
            isInitialized = true;
        }
    }



    TaskInfo FindActiveTask()
    {
        // FindLast means that when several ranges are active at once, the later array entry wins;
        // it returns null when none is active.
        return  Array.FindLast(tasks, task => task.IsActive());
    }

    void _ShowMessage(string textkey)
    {
        GetComponent<IMessageDisplay>().ShowMessage(textkey);
    }

    /// <summary>
    /// A non-empty key is shown as is. Null or empty falls back to the active task, and nothing is
    /// shown if no task is active or that task's key is empty.
    /// </summary>
    public static void ShowMessage(string messageTextkey = null)
    {
        if(!string.IsNullOrEmpty(messageTextkey))
        {
            Instance._ShowMessage(messageTextkey);
            return;
        }

        var task = Instance.FindActiveTask();
        if(task != null)
        {
            var textKey = task.messageTextKey;

            if(!string.IsNullOrEmpty(textKey))
            {
                Instance._ShowMessage(textKey);
            }
        }
    }

    public static void HideMessage()
    {
        if(Instance != null)
        {
            Instance.GetComponent<IMessageDisplay>().HideMessage();
        }
    }

    public static void PlayAnimation()
    {
        if(Instance != null && Instance.SingleTaskManagerButton != null)
        {
            Instance.SingleTaskManagerButton.PlayAnimation();
        }
    }

    [Serializable]
    public class TaskInfo
    {
        public string fromEventID;
        public string toEventID;
        public string messageTextKey;

        public GameLogic.Event fromEvent
        {
            get;
            set;
        }

        public GameLogic.Event toEvent
        {
            get;
            set;
        }

        public void CacheData()
        {
            if(!string.IsNullOrEmpty(fromEventID))
            {
                fromEvent = GameLogic.EventManager.Instance.GetEvent(fromEventID);
            }

            if(!string.IsNullOrEmpty(toEventID))
            {
                toEvent = GameLogic.EventManager.Instance.GetEvent(toEventID);
            }
        }

        public bool IsActive()
        {
            // Example: fromEventID set and completed with toEventID empty gives true; with both
            // IDs empty neither event is cached, so the last clause gives false.
            return 
                        ((string.IsNullOrEmpty(fromEventID) || fromEvent.IsCompleted ) &&
                        ( string.IsNullOrEmpty(toEventID)   || !toEvent.IsCompleted))
                        &&
                        (fromEvent != null || toEvent != null);
        }
    }
}
