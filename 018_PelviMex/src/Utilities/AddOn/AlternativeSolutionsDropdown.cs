/*
 * Builds a drop-down from an add-on's alternative solutions. Each dictionary entry becomes an
 * Item, with the key as its name and the value as its label, and the entry whose key equals
 * currentIndex is marked selected. Choosing an item runs a set-current-index action for the owner
 * and that key. Ids come from the owner's id: an owner id "A" gives "A.AlternativeSolutions" for
 * the drop-down and "A.k" for the item with key "k".
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// A drop-down of an add-on's alternative solutions (key and label); choosing one sets the add-on's current index.
    /// </summary>
    public class AlternativeSolutionsDropdown : IDropDown
    {
        private readonly IProcessUniqueIdentification owner;
        private readonly List<IDropDownItem> items;

        public AlternativeSolutionsDropdown(object owner, Dictionary<string, string> solutions, string currentIndex)
        {
            // An owner that does not implement IProcessUniqueIdentification is passed to
            // MissingInterfaceHandler2.Get. The drop-down's Id and every item's Id depend on the
            // result.
            this.owner = owner as IProcessUniqueIdentification ?? MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(owner);
            // Items keep the dictionary's enumeration order. If no key equals currentIndex, no
            // item is selected.
            items = solutions.Select(solution => (IDropDownItem)new Item(this.owner, solution.Key, solution.Value,
                solution.Key == currentIndex)).ToList();
        }

        public HorizontalPlacement HorizontalPlacement { get; set; }
        public IMargin Margin { get; set; }

        public IEnumerable<IDropDownItem> Items
        {
            get { return items; }
        }

        public string Name
        {
            get { return "AlternativeSolutions"; }
        }

        public string Id
        {
            get { return owner.Id + ".AlternativeSolutions"; }
        }

        public string ClassName
        {
            get { return GetType().FullName; }
        }

        private class Item : IDropDownItem
        {
            private readonly IProcessUniqueIdentification owner;
            private readonly string key;

            public Item(IProcessUniqueIdentification owner, string key, string label, bool isSelected)
            {
                this.owner = owner;
                this.key = key;
                Label = label;
                IsSelected = isSelected;
            }

            public string Label { get; private set; }

            public bool IsSelected { get; private set; }

            public IAction Action
            {
                // A new action is built on every read, not once.
                get { return Core.Instance.ActionFactory.CreateSetCurrentIndex(owner, key); }
            }

            public string Name
            {
                get { return key; }
            }

            public string Id
            {
                get { return owner.Id + "." + key; }
            }

            public string ClassName
            {
                get { return GetType().FullName; }
            }
        }
    }
}
