/*
 * Keeps track of which alternative solution a singleton mini action item is using, chosen by
 * string key from a dictionary that subclasses supply. The chosen key is cached in a field and
 * saved in Core's data store under a per-item key. When nothing is stored, it falls back to the
 * first key the dictionary enumerates. Setting a new key saves it and queues OnUpdates on the UI
 * synchronization queue. Two helper properties compare the current key with the first and second
 * keys, logging an error and returning false when the dictionary is null or too small.
 */
using System.Collections.Generic;
using System.Linq;

using PelviMex.AddOn;
using PelviMex.Utilities.Extensions;

namespace PelviMex.AddOns.Inc.Common
{
    public abstract class AlternativeSolutionMiniActionItemBase : SingletonMiniActionItemBase, IIndexed<string>
    {
        /// <summary>
        /// Subclasses supply the solutions; the first key enumerated acts as the default and the
        /// second as the secondary default.
        /// </summary>
        protected abstract Dictionary<string, string> AlternativeSolutions { get; }
        /// <summary>
        /// Cached selection; null means it has not yet been read from the data store.
        /// </summary>
        private string currentIndex;

        protected AlternativeSolutionMiniActionItemBase() { }
        protected AlternativeSolutionMiniActionItemBase(IActionItemHandler handler) : base(handler) { }

        /// <summary>
        /// True when the current key equals the first key; when the dictionary is null it logs an
        /// error and returns false.
        /// </summary>
        protected bool UsingDefaultSolution
        {
            get
            {
                if (this.AlternativeSolutions != null)
                {
                    return this.CurrentIndex == this.AlternativeSolutions.Keys.FirstOrDefault();
                }
                else
                {
                    Core.Instance.GetLogger(typeof(AlternativeSolutionMiniActionItemBase)).Error("AlternativeSolutions is null");
                    return false;
                }
            }
        }

        /// <summary>
        /// Needs at least two entries; with a single entry it logs "AlternativeSolutions.Count() ==
        /// 1" and returns false.
        /// </summary>
        protected bool UsingASecondaryDefaultSolution
        {
            get
            {
                if (AlternativeSolutions != null && AlternativeSolutions.Count() > 1)
                {
                    return CurrentIndex == AlternativeSolutions.Keys.ElementAt(1);
                }
                else
                {
                    if (AlternativeSolutions == null)
                    {
                        Core.Instance.GetLogger(typeof(AlternativeSolutionMiniActionItemBase)).Error("AlternativeSolutions is null");
                    }
                    else
                    {
                        Core.Instance.GetLogger(typeof(AlternativeSolutionMiniActionItemBase)).Error("AlternativeSolutions.Count() == " + AlternativeSolutions.Count());
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// The store is read only while the cache is null; a null or empty value is then replaced
        /// by the first key, so the result is null only when the dictionary has no keys.
        /// </summary>
        public string CurrentIndex
        {
            get
            {
                if (this.currentIndex == null)
                {
                    currentIndex = Core.Instance.DataStore.GetValue(this.CurrentIndexKey);
                }

                if (string.IsNullOrEmpty(currentIndex))
                {
                    currentIndex = this.AlternativeSolutions.Keys.FirstOrDefault();
                }

                return currentIndex;
            }
            set
            {
                // The new value is compared with the cached field, not the stored value; assigning
                // the same key skips both the store write and the update notification.
                if (this.currentIndex == value)
                {
                    return;
                }

                this.currentIndex = value;
                Core.Instance.DataStore.WriteValue(this.CurrentIndexKey, currentIndex);
                // OnUpdates is queued on the UI synchronization queue instead of being called
                // inside the setter.
                Core.Instance.UISynchronization.QueueTask(this.OnUpdates);
            }
        }

        /// <summary>
        /// The process unique id with "CurrentSolution" appended, so each item keeps its own saved
        /// selection.
        /// </summary>
        private string CurrentIndexKey
        {
            get
            {
                return this.GetProcessUniqueId() + "CurrentSolution";
            }
        }
    }
}
