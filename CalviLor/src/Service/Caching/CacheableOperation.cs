/*
 * Marks a service operation for result caching. When the runtime applies dispatch behaviors, it
 * wraps the operation's existing invoker in a CachingOperationInvoker with a time to live in
 * seconds. That time starts at 30 and is replaced when CachingRegion is set, using the app setting
 * named after the region. The region must therefore be set before the dispatch behavior is
 * applied.
 */
using System.Runtime.Caching;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using CalviLor.Util.Configuration;

namespace CalviLor.Service.Caching
{
    public class CacheableOperation : System.Attribute, IOperationBehavior
    {
        private string cachingRegion;
        private double secondsToLive = 30;

        public CacheableOperation() {}
        
        public string CachingRegion
        {
            get
            {
                return this.cachingRegion;
            }

            set
            {
                this.cachingRegion = value;
                // Without a readable setting the 30 seconds default stays.
                double seconds;
                // For region "user" the key is "cache.user", and a setting of "45" gives 45
                // seconds.
                if (double.TryParse(Util.Configuration.ConfigurationManager.AppSettings["cache." + this.CachingRegion], out seconds))
                    this.secondsToLive = seconds;
            }
        }

        public void AddBindingParameters(OperationDescription operationDescription, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            dispatchOperation.Invoker = new CachingOperationInvoker(dispatchOperation.Invoker, this.secondsToLive);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
