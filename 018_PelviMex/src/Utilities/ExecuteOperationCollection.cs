using System.Collections.Generic;

namespace PelviMex.Utilities
{
    /// <summary>
    /// Utility class to store UI operations for later execution.
    /// </summary>
    public class ExecuteOperationCollection
    {
        /// <summary>
        /// Add another UI operation on this collection.
        /// </summary>
        public void Add(ExecuteOperationDelegate eod)
        {
            if(eod == null)
            {
                return;
            }

            lock (delegates)
            {
                delegates.Add(eod);
            }
        }

        /// <summary>
        /// Remove a UI operation on this collection.
        /// </summary>
        public void Remove(ExecuteOperationDelegate eod)
        {
            if (eod == null)
            {
                return;
            }

            lock (delegates)
            {
                delegates.Remove(eod);
            }
        }

        /// <summary>
        /// Execute all operations on this collection in the order they were added.  The collection will remain
        /// unchanged.
        /// </summary>
        public void Execute()
        {
            Execute(false);
        }

        /// <summary>
        /// Execute all operations on this collection in the order they were added.  When done the collection will
        /// be cleared if requested.
        /// </summary>
        /// <param name="clear">True if the collection should be cleared when all operations have executed.</param>
        /// <remarks>
        /// Regardless of clear, new operations will be able to be added while this method is executing.  The operations
        /// added during execution will be executed during the current call.
        /// 
        /// If clear is set to false, when done all operations on this collection will still be there and executed when
        /// this method is invoked again.
        /// </remarks>
        public void Execute(bool clear)
        {
            List<ExecuteOperationDelegate> deleagatesCap = new List<ExecuteOperationDelegate>();

            lock (delegates)
            {
            	delegates.ForEach(deleagatesCap.Add);
                if (clear)
                {
                    delegates.Clear();
                }
            }

            deleagatesCap.ForEach(eod => eod());
        }

        private readonly List<ExecuteOperationDelegate> delegates = new List<ExecuteOperationDelegate>();
    }
}
