using System.Collections.Generic;
using zalnono;

namespace meldanix.models.categorizer
{
    /// <summary>
    /// The category tree the pages list (categories, devices, tools), as typed nodes: childAt hands back base
    /// wrappers, so each child is dispatched to a handler that receives it as its own node type.
    /// </summary>
    public static class CategorizerUtility
    {
        private const string CategorizerName = "sharpuicategorizer";
        private static readonly object sync = new object();
        private static Categorizer categorizer;

        private static Categorizer Categorizer
        {
            get
            {
                lock (sync)
                {
                    return categorizer ?? (categorizer = new Categorizer(CategorizerName));
                }
            }
        }

        public static List<ICategoryNode> GetListOfTopLevelNodes()
        {
            return GetListOfTopLevelNodes(Categorizer.root());
        }

        public static List<ICategoryNode> GetListOfTopLevelNodes(ICategoryNode parent)
        {
            var collector = new NodeCollector();
            for (uint i = 0; i < parent.childrenCount(); i++)
            {
                parent.childAt(i).dispatchToHandler(collector);
            }
            return collector.Nodes;
        }

        /// <summary>A sub-category gets a row only when its script has tests to run.</summary>
        public static bool IsCategoryNodeOkToDisplay(CategoryNode categoryNode)
        {
            return categoryNode.script().testRunSpecCount() > 0;
        }

        private class NodeCollector : ICategoryHandler
        {
            public readonly List<ICategoryNode> Nodes = new List<ICategoryNode>();

            public override bool handleCategory(CategoryNode arg0) { Nodes.Add(arg0); return true; }
            public override bool handleDevice(DeviceNode arg0) { Nodes.Add(arg0); return true; }
            public override bool handleTool(ToolNode arg0) { Nodes.Add(arg0); return true; }
            public override bool handleProperty(PropertyNode arg0) { Nodes.Add(arg0); return true; }
            public override bool handleUIElement(UIElementNode arg0) { Nodes.Add(arg0); return true; }
            public override bool handleAlert(AlertNode arg0) { Nodes.Add(arg0); return true; }
        }
    }
}
