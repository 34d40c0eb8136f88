using System;
using System.Collections;
using System.Collections.Generic;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>The pages shown, oldest first, and the index of the current one.</summary>
    public interface IPageHistoryList : IEnumerable<IAction>
    {
        int CurrentIndex { get; }
        void GotoPreviousPage();
    }

    /// <summary>The action manager's page history: a page action that is executed becomes the current page.</summary>
    public class PageHistoryList : IPageHistoryList
    {
        private readonly List<IAction> _pages = new List<IAction>();
        private readonly Action<IAction> _show;

        public PageHistoryList(Action<IAction> show)
        {
            _show = show;
        }

        public int CurrentIndex { get; private set; } = -1;

        public void Add(IAction page)
        {
            _pages.Add(page);
            CurrentIndex = _pages.Count - 1;
        }

        /// <summary>Shows the page before the current one again; it becomes the current page.</summary>
        public void GotoPreviousPage()
        {
            if (CurrentIndex <= 0)
            {
                return;
            }
            CurrentIndex--;
            _show(_pages[CurrentIndex]);
        }

        public IEnumerator<IAction> GetEnumerator()
        {
            return _pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
