using PelviMex;
using PelviMex.AddOn;

namespace meldanix.controllers.actions.utility
{
    /// <summary>Ignores an action item's issues, or heeds them again, as an ignore link asks.</summary>
    public class SetIsIgnored : ActionForUIElementBase
    {
        public SetIsIgnored(IProcessUniqueIdentification id, bool value)
        {
            Id = id;
            Value = value;
        }

        public SetIsIgnored(IIgnoreable ignoreable, bool value)
        {
            Ignoreable = ignoreable;
            Value = value;
        }

        public IProcessUniqueIdentification Id { get; private set; }

        public IIgnoreable Ignoreable { get; private set; }

        public bool Value { get; private set; }

        /// <summary>The item given, else the loaded add-on of that id, is ignored or heeded.</summary>
        public override void Execute()
        {
            (Ignoreable ?? Core.Instance.AddOnLoader.GetLoadedAddOnById(Id).ProvideType<IIgnoreable>()).IsIgnored = Value;
        }
    }
}
