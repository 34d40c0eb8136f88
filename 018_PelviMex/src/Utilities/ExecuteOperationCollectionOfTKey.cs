using System.Collections.Generic;

namespace PelviMex.Utilities
{
	/// <summary>
	/// Utility class to store UI operations for later execution.
	/// </summary>
	public class ExecuteOperationCollection<TKey>
	{
		private readonly bool onePerKey;

		public ExecuteOperationCollection(bool oneDelegatePerKey)
		{
			this.onePerKey = oneDelegatePerKey;
		}

		/// <summary>
		/// Add another UI operation on this collection.  Multiple calls with the same key will make the older
		/// delegates never execute when Execute gets called.
		/// </summary>
		public void Add(TKey key, ExecuteOperationDelegate eod)
		{
			if (eod == null)
			{
				return;
			}

			lock (this.delegates)
			{
				if (this.delegates.ContainsKey(key))
				{
					if (this.onePerKey)
					{
						this.delegates[key].Clear();
					}

					this.delegates[key].Add(eod);
					return;
				}

				this.delegates.Add(key, new List<ExecuteOperationDelegate>() { eod });
			}
		}

		/// <summary>
		/// Remove any delegates associated with the given key.
		/// </summary>
		public void Remove(TKey key)
		{
			lock (this.delegates)
			{
				if (this.delegates.ContainsKey(key))
				{
					this.delegates.Remove(key);
				}
			}
		}

		/// <summary>
		/// Execute all operations on this collection in the order they were added.  The collection will remain
		/// unchanged.
		/// </summary>
		public void Execute()
		{
			this.Execute(false);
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
			List<ExecuteOperationDelegate> delegatesCap = new List<ExecuteOperationDelegate>();

			lock (this.delegates)
			{
				foreach (var values in this.delegates.Values)
				{
					values.ForEach(delegatesCap.Add);
				}
				
				if(clear)
				{
					this.delegates.Clear();
				}
			}

			delegatesCap.ForEach(eod => eod());
		}

		private readonly Dictionary<TKey, List<ExecuteOperationDelegate>> delegates = new Dictionary<TKey, List<ExecuteOperationDelegate>>();
	}
}
