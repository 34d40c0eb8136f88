using zalnono;

namespace meldanix.models.script
{
    /// <summary>
    /// A script as the pages hand it on from confirmation to running to results: the script, and the device and
    /// category it was chosen for, when it was chosen for one.
    /// </summary>
    public class UIScriptContainer
    {
        public UIScriptContainer(Script script) : this(script, null, null)
        {
        }

        public UIScriptContainer(Script script, Device device) : this(script, device, null)
        {
        }

        public UIScriptContainer(Script script, Device device, CategoryNode parentCategoryNode)
        {
            Script = script;
            Device = device;
            ParentCategoryNode = parentCategoryNode;
        }

        public Script Script { get; set; }

        public Device Device { get; private set; }

        public CategoryNode ParentCategoryNode { get; private set; }
    }
}
