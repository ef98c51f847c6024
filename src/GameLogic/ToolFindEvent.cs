/*
 * An event that finds a tool (or one part of it, ToolPart) for the inventory. The tool's targets
 * are the ToolApplyEvents of the same tool name. CollectionCounterValue is what this find adds to
 * the tool's collection counter.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class ToolFindEvent : Event
    {
        public ToolFindEvent(string id, List<string> parentNameList, string containerId) :
            base(id, parentNameList, containerId)
        {
            CollectionCounterValue = 1;
        }

        public string ToolName { get; set; }

        public string ToolPart { get; set; }

        public int CollectionCounterValue { get; set; }

        private List<ToolApplyEvent> GetTargets()
        {
            return Manager.FindEvents<ToolApplyEvent>(e => e.ToolName == ToolName);
        }

        public bool HasTargets()
        {
            return GetTargets().Count > 0;
        }

        public bool HasUncompletedTargets()
        {
            return GetTargets().Exists(e => !e.IsCompleted);
        }
    }
}
