/*
 * Serves as the categorizer's callback. Iterate runs the Categorizer for the page name, which
 * calls the handle methods as it enters and leaves each node. This class turns those calls into
 * the ISysinfoPageHandler's Handle and End calls, then calls IterationCompleted. Stacks record
 * which nodes were handed on so that exits pair with entries, and the device stack gives each
 * property the GUID of its innermost enclosing device.
 */
using System.Collections.Generic;
using System.Threading;
using meldanix.controllers.actions.utility;
using zalnono;

namespace meldanix.models.sysinfo.page
{
    /// <summary>
    /// Walks the engine's categorizer tree of a page ("sysinfo" by default) and hands each section, device,
    /// property and tool to an ISysinfoPageHandler.
    /// </summary>
    public class SysinfoPageIterator : ICategoryHandler
    {
        private readonly ISysinfoPageHandler handler;
        private readonly string pageName;
        // whether each entered category/device node was handed on, so that its exit is handed on alike
        private readonly Stack<bool> shownCategories = new Stack<bool>();
        /// <summary>
        /// The innermost enclosing device is on top; the stack is used only to give properties
        /// their device GUID.
        /// </summary>
        private readonly Stack<Device> devices = new Stack<Device>();
        private readonly Stack<bool> shownDevices = new Stack<bool>();

        public SysinfoPageIterator(ISysinfoPageHandler handler) : this(handler, "sysinfo")
        {
        }

        public SysinfoPageIterator(ISysinfoPageHandler handler, string pageName)
        {
            this.handler = handler;
            this.pageName = pageName;
        }

        public void Iterate(bool asynchronous = false)
        {
            // Asynchronous mode runs the same synchronous walk on a thread-pool thread. Iterate
            // returns at once, and all handler calls, including IterationCompleted, arrive on that
            // other thread.
            if (asynchronous)
                ThreadPool.QueueUserWorkItem(delegate { Iterate(false); });
            else
            {
                new Categorizer(pageName).iterate(this);
                handler.IterationCompleted();
            }
        }

        public override bool handleCategory(CategoryNode node)
        {
            // A category without a title is handed on only to handlers that accept non-UI
            // sections. Otherwise false is returned to the categorizer and nothing is pushed.
            bool show = !string.IsNullOrEmpty(node.title()) || handler.CanHandleNonUISection;
            if (!show)
                return false;
            // A non-empty node key is passed on as the section's track name.
            if (string.IsNullOrEmpty(node.key()))
                handler.HandleSection(node.title(), node.description(), node.icon());
            else
                handler.HandleSection(node.title(), node.description(), node.icon(), node.key());
            shownCategories.Push(show);
            return true;
        }

        public override bool handleCategoryExit(CategoryNode node)
        {
            // The Count check keeps an exit with no matching entry on the stack from throwing.
            if (shownCategories.Count > 0 && shownCategories.Pop())
                handler.EndSection();
            return true;
        }

        public override bool handleDevice(DeviceNode node)
        {
            Device device = node.device();
            devices.Push(device);
            // Every device is pushed whether or not its header is shown, so the stacks stay level
            // with the entries. Properties of a device with a hidden header still get its GUID.
            shownDevices.Push(node.showHeader());
            if (node.showHeader())
                handler.HandleDevice(string.IsNullOrEmpty(node.name()) ? device.description() : node.name(), device);
            return true;
        }

        public override bool handleDeviceExit(DeviceNode node)
        {
            devices.Pop();
            if (shownDevices.Pop())
                handler.EndDevice();
            return true;
        }

        public override bool handleProperty(PropertyNode node)
        {
            DeviceProperty property = node.property();
            string title = string.IsNullOrEmpty(node.name()) ? property.localizedName() : node.name();
            // A property outside any device gets an empty GUID.
            string guid = devices.Count > 0 ? devices.Peek().guid() : "";
            // A property counts as detailed information when its category is not capable of
            // Summary.
            bool detailed = !property.category().isCapable(PropertyCategory.Summary());
            Value value = property.value();
            if (value.getType().enumValue() == DataType.DataType_ENUM.TABLE_VAL)
                handler.HandleProperty(property.key(), title, value.toTable(), guid, detailed);
            else
                handler.HandleProperty(property.key(), title, value.toString(), guid, detailed);
            return true;
        }

        public override bool handlePropertyExit(PropertyNode node)
        {
            // EndProperty is called on every property exit, since every property entry is handed
            // on.
            handler.EndProperty();
            return true;
        }

        public override bool handleTool(ToolNode node)
        {
            // The node key is passed as the tracking ID, and the action runs the node's command
            // with its arguments.
            handler.HandleTool(node.title(), node.description(), node.key(), new RunExternalToolAction(node.execCommand(), node.execArguments()));
            return true;
        }
    }
}
