/*
 * A plain data record for one event, with factory methods that build each GameLogic event subtype
 * from the same ID, parent list and container; the tool variants also copy toolName.
 */
using System.Collections.Generic;

public class EventRecord
{
    public string id;
    public string sceneContainer;
    public string zoomContainer;
    public List<string> parents_list;
    public string toolName;

    private string GetContainer()
    {
        // The zoom container is used when it is non-null and non-empty; otherwise the scene
        // container is used.
        return zoomContainer != string.Empty && zoomContainer != null ? zoomContainer : sceneContainer;
    }

    public GameLogic.Event CreateEvent()
    {
        return new GameLogic.Event(id, parents_list, GetContainer());
    }

    public GameLogic.AutoEvent CreateAutoEvent()
    {
        return new GameLogic.AutoEvent(id, parents_list, GetContainer());
    }

    public GameLogic.ActiveObjectEvent CreateActiveObjectEvent()
    {
        return new GameLogic.ActiveObjectEvent(id, parents_list, GetContainer());
    }

    public GameLogic.ToolApplyEvent CreateToolApplyEvent()
    {
        return new GameLogic.ToolApplyEvent(id, parents_list, GetContainer()) { ToolName = toolName };
    }

    public GameLogic.ToolFindEvent CreateToolFindEvent()
    {
        return new GameLogic.ToolFindEvent(id, parents_list, GetContainer()) { ToolName = toolName };
    }
}
