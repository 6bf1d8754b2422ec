using System;
using System.Threading;

namespace CalviLor.Service.Caching
{
    /// <summary>
    /// Represents an instance of IAsyncResult which has cache information bundled along with it.
    /// </summary>
    public class CachingAsyncResult : IAsyncResult
    {
        /// <summary>
        /// Wraps the original IAsyncResult so that caching state travels with a Begin/End pair.
        /// Only AsyncState differs from the original.
        /// </summary>
        private IAsyncResult originalResult;
        private CachingUserState cachingUserState;

        /// <summary>
        /// Initializes a new instance of the CachingAsyncResult class.
        /// </summary>
        /// <param name="originalResult">The original IAsyncResult.</param>
        /// <param name="cachingUserState">The CachingUserState object containing the oroginal user state as well as caching info from this framework.</param>
        public CachingAsyncResult(IAsyncResult originalResult, CachingUserState cachingUserState)
        {
            // Neither argument is checked. A null cachingUserState makes AsyncState throw, and a
            // null originalResult makes the other members throw.
            this.originalResult = originalResult;
            this.cachingUserState = cachingUserState;
        }

        /// <summary>
        /// Gets the original user state object specificed when the operation was invoked.
        /// </summary>
        /// <value><see cref="IAsyncResult.AsyncState"/></value>
        public object AsyncState
        {
            get
            {
                // Callers get back the state they supplied, not the CachingUserState, so the
                // wrapper stays invisible to user code.
                return this.cachingUserState.OriginalUserState;
            }
        }

        /// <summary>
        /// Gets the WaitHandle from the the original result contained in this instance.
        /// </summary>
        /// <value><see cref="IAsyncResult.AsyncWaitHandle"/></value>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                // Waiting and completion are forwarded unchanged, so this result completes exactly
                // when the original does.
                return this.originalResult.AsyncWaitHandle;
            }
        }

        /// <summary>
        /// Gets the CompletedSynchronously value from the original result contained in this instance.
        /// </summary>
        /// <value><see cref="IAsyncResult.CompletedSynchronously"/></value>
        public bool CompletedSynchronously
        {
            get
            {
                return this.originalResult.CompletedSynchronously;
            }
        }

        /// <summary>
        /// Gets the IsCompleted value from the original result contained in this instance.
        /// </summary>
        /// <value><see cref="IAsyncResult.IsCompleted"/></value>
        public bool IsCompleted
        {
            get
            {
                return this.originalResult.IsCompleted;
            }
        }

        /// <summary>
        /// Gets the caching information contained in this instance.
        /// </summary>
        internal CachingUserState CachingUserState
        {
            get
            {
                return this.cachingUserState;
            }
        }

        /// <summary>
        /// Gets the original IAsyncResult contained in this instance.
        /// </summary>
        internal IAsyncResult OriginalAsyncResult
        {
            get
            {
                // The unwrapped result, for code that needs the original rather than this wrapper.
                return this.originalResult;
            }
        }
    }
}
