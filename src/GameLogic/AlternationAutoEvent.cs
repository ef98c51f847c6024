/*
 * An auto-completing event that needs only one completed parent to be ready, overriding the base
 * parent rule.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class AlternationAutoEvent : AutoEvent
    {
        public AlternationAutoEvent(string id, List<string> parentNameList, string containerId) :
            base(id, parentNameList, containerId)
        {
        }

        protected override bool ParentsAllowReadyState()
        {
            return parents.Exists(p => p.IsCompleted);
        }
    }

}
