/*
 * An Event subtype with no added behaviour; it only forwards its constructor arguments to Event.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class ActiveObjectEvent : Event
    {
        public ActiveObjectEvent(string id, List<string> parentNameList, string containerId) :
            base(id, parentNameList, containerId)
        {
        }
    }
}
