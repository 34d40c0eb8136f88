using meldanix.models.messages;
using PelviMex;

namespace meldanix.controllers.actions.utility
{
    /// <summary>Dismisses an add-on's message, or shows it again, as a dismiss link asks.</summary>
    public class SetDismissFlag : ActionForUIElementBase
    {
        public SetDismissFlag(IProcessUniqueIdentification id, bool value)
        {
            Id = id;
            Value = value;
        }

        public IProcessUniqueIdentification Id { get; private set; }

        public bool Value { get; private set; }

        public override void Execute()
        {
            DismissFlag.Set(Id.Id, Value);
        }
    }
}
