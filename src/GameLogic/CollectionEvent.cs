/*
 * An Event subtype with no added behaviour beyond forwarding its constructor arguments.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class CollectionEvent : Event
    {
        public CollectionEvent(string id, List<string> parentNameList, string containerId) :
            base(id, parentNameList, containerId)
        {
        }
    }
}
