using System;

namespace CalviLor.Service.Caching
{
    /// <summary>
    /// Encapsulates caching information used internal which will be associated with the actual UserState of a BeginOperation/EndOperation pair.
    /// </summary>
    public class CachingUserState
    {
        /// <summary>
        /// Gets or sets the CachedItem which was retreived from the cache and contains the return value and ref/out parameters.
        /// </summary>
        public CachedResult CacheItem { get; set; }

        /// <summary>
        /// Gets or sets the string representation of the key related to the BeginOperation call.
        /// </summary>
        public string CacheKey { get; set; }

        /// <summary>
        /// Gets or sets the AsyncCallback supplied to the BeginOperation call.
        /// </summary>
        public AsyncCallback OriginalUserCallback { get; set; }

        /// <summary>
        /// Gets or sets the original user state supplied to the BeginOperation call.
        /// </summary>
        public object OriginalUserState { get; set; }
    }
}
