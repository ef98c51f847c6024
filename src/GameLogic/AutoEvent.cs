/*
 * An event that completes itself once ready: after the base state is initialised or updated,
 * AutoComplete calls Complete(false) if IsReady holds.
 */
using System.Collections.Generic;

namespace GameLogic
{
    public class AutoEvent : Event
    {
        public AutoEvent(string id, List<string> parentNameList, string containerId) :
            base(id, parentNameList, containerId)
        {
        }

        void AutoComplete()
        {
            if (IsReady)
                Complete(false);
        }

        public override void InitState()
        {
            base.InitState();
            AutoComplete();
        }

        protected override void UpdateState()
        {
            base.UpdateState();
            AutoComplete();
        }
    }
}
