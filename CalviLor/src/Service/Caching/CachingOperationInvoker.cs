/*
 * Wraps a WCF operation invoker and keeps results in MemoryCache.Default under a key made of this
 * invoker's prefix and the string forms of the inputs. A synchronous call looks in the cache first
 * and runs the wrapped invoker only on a miss. An asynchronous call always runs the operation and
 * stores its result when InvokeEnd completes. When secondsToLive is zero or negative, Store keeps
 * nothing, so every call reaches the operation.
 */
using System;
using System.Runtime.Caching;
using System.ServiceModel.Dispatcher;

namespace CalviLor.Service.Caching
{
    /// <summary>
    /// Serves an operation's result from the memory cache for secondsToLive seconds after the first
    /// call with the same inputs; with no time to live every call runs the operation.
    /// </summary>
    public class CachingOperationInvoker : IOperationInvoker
    {
        private readonly IOperationInvoker originalInvoker;
        private readonly double secondsToLive;
        // One invoker stands for one operation, so its own key prefix keeps operations apart.
        private readonly string operationKey = Guid.NewGuid().ToString("N");

        public CachingOperationInvoker(IOperationInvoker originalInvoker, double secondsToLive)
        {
            this.originalInvoker = originalInvoker;
            this.secondsToLive = secondsToLive;
        }

        public object[] AllocateInputs()
        {
            return this.originalInvoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            string cacheKey = GetCacheKey(inputs);
            // The "as" cast gives null both for a missing key and for an entry of another type,
            // and both cases count as a miss.
            CachedResult cachedResult = MemoryCache.Default.Get(cacheKey) as CachedResult;
            if (cachedResult == null)
            {
                object returnValue = this.originalInvoker.Invoke(instance, inputs, out outputs);
                cachedResult = new CachedResult { ReturnValue = returnValue, Outputs = outputs };
                // The fresh result is returned below even when Store keeps nothing.
                Store(cacheKey, cachedResult);
            }
            return cachedResult.GetValue(inputs, out outputs);
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            var userState = new CachingUserState { CacheKey = GetCacheKey(inputs), OriginalUserCallback = callback, OriginalUserState = state };
            IAsyncResult originalResult = this.originalInvoker.InvokeBegin(instance, inputs,
                result => { if (callback != null) callback(new CachingAsyncResult(result, userState)); }, state);
            return new CachingAsyncResult(originalResult, userState);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            // The cast requires that the result came from this invoker's InvokeBegin.
            var cachingResult = (CachingAsyncResult)result;
            object returnValue = this.originalInvoker.InvokeEnd(instance, out outputs, cachingResult.OriginalAsyncResult);
            cachingResult.CachingUserState.CacheItem = new CachedResult { ReturnValue = returnValue, Outputs = outputs };
            Store(cachingResult.CachingUserState.CacheKey, cachingResult.CachingUserState.CacheItem);
            return returnValue;
        }

        public bool IsSynchronous
        {
            get { return this.originalInvoker.IsSynchronous; }
        }

        private string GetCacheKey(object[] inputs)
        {
            // Inputs are compared only by their string forms. For example, inputs 3 and "a" give
            // the key prefix + "(3,a)", and a null input becomes an empty string.
            return this.operationKey + "(" + string.Join(",", inputs) + ")";
        }

        private void Store(string cacheKey, CachedResult cachedResult)
        {
            if (this.secondsToLive > 0)
            {
                // The expiry is absolute: the entry lapses secondsToLive seconds after it is
                // stored, however often it is read. Set overwrites any entry under the same key.
                MemoryCache.Default.Set(cacheKey, cachedResult, DateTimeOffset.Now.AddSeconds(this.secondsToLive));
            }
        }
    }
}
