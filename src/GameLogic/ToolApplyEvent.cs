/*
 * An event that applies a tool. Besides its explicit parents it requires every ToolFindEvent of
 * the same tool name (all parts of the tool found).
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class ToolApplyEvent : Event
    {
        private List<Event> explicitParents;

        public ToolApplyEvent(string id, List<string> parentNameList, string containerId) :
            base(id, parentNameList, containerId)
        {
        }

        public string ToolName { get; set; }

        public override void AddRequiredEvents()
        {
            base.AddRequiredEvents();
            explicitParents = new List<Event>(parents);
            parents.AddRange(Manager.FindEvents<ToolFindEvent>(e => e.ToolName == ToolName).ConvertAll(e => (Event)e));
        }

        public bool AllExplicitParentsCompleted()
        {
            return explicitParents.TrueForAll(p => p.IsCompleted);
        }

        /// <summary>
        /// True when every event that applies this tool is completed, so the tool is used up.
        /// </summary>
        public bool AllToolTargetsCompleted()
        {
            return Manager.FindEvents<ToolApplyEvent>(e => e.ToolName == ToolName).TrueForAll(e => e.IsCompleted);
        }
    }
}
