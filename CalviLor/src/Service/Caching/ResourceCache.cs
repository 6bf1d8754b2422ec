using System.Collections.Concurrent;

namespace CalviLor.Service.Caching
{
    /// <summary>
    /// A dictionary that refuses new keys once it holds capacity entries. A capacity of 0 rejects
    /// every add.
    /// </summary>
    public class ResourceCache<T> : ConcurrentDictionary<string, T>
    {
        private int capacity;

        public ResourceCache(int capacity)
        {
            this.capacity = capacity;
        }

        /// <summary>
        /// This hides the base TryAdd, so calls made through a ConcurrentDictionary reference skip
        /// the capacity check.
        /// </summary>
        public bool TryAdd(string key, T value)
        {
            // The capacity check and the add are one step for concurrent callers.
            lock (this)
            {
                // At capacity, even a key that is already present returns false.
                if (Count >= capacity)
                {
                    return false;
                }
                else
                {
                    // if key is already present, return true
                    if (ContainsKey(key))
                    {
                        // The stored value is kept and the new one is dropped.
                        return true;
                    }

                    return base.TryAdd(key, value);
                }
            }
        }
    }
}
