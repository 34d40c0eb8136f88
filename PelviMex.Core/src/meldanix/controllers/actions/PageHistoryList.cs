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

        bool CanGoBack();

        bool CanGoForward();
        void GotoPreviousPage();

        /// <summary>The pages shown, oldest first.</summary>
        IList<IAction> List { get; }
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

        /// <summary>
        /// A page shown anew drops the pages ahead of the current one; the current page, shown again when
        /// going back or forward, stays where it is.
        /// </summary>
        public void Add(IAction page)
        {
            if (CurrentIndex >= 0 && _pages[CurrentIndex] == page)
            {
                return;
            }
            _pages.RemoveRange(CurrentIndex + 1, _pages.Count - CurrentIndex - 1);
            _pages.Add(page);
            CurrentIndex = _pages.Count - 1;
        }

        public bool CanGoBack()
        {
            return CurrentIndex > 0;
        }

        public bool CanGoForward()
        {
            return CurrentIndex < _pages.Count - 1;
        }

        /// <summary>Makes the previous page the current one and returns it (null at the first page).</summary>
        public IAction GoBack()
        {
            return CanGoBack() ? _pages[--CurrentIndex] : null;
        }

        /// <summary>Makes the next page the current one and returns it (null at the last page).</summary>
        public IAction GoForward()
        {
            return CanGoForward() ? _pages[++CurrentIndex] : null;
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

        public IList<IAction> List
        {
            get { return _pages.AsReadOnly(); }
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
