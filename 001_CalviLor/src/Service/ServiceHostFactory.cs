using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Web.Compilation;

namespace CalviLor.Service
{
    /// <summary>
    /// Named by each .svc file, for what Mono's WCF leaves out: it ignores IServiceBehavior
    /// attributes on a service class, so the host gets the class's own ones (such as
    /// ErrorHandledOperation) here; and it neither gives an unsecured call a security property
    /// (its ServiceSecurityContext getter then throws) nor runs the configured
    /// ServiceAuthorizationManager, so AuthorizationCheck does both before each call.
    /// </summary>
    public class ServiceHostFactory : System.ServiceModel.Activation.ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            Type serviceType = BuildManager.GetType(constructorString, true);
            var host = new ServiceHost(serviceType, baseAddresses);
            foreach (IServiceBehavior behavior in serviceType.GetCustomAttributes(true).OfType<IServiceBehavior>()
                .Where(attribute => attribute.GetType().Assembly == serviceType.Assembly))
            {
                if (!host.Description.Behaviors.Contains(behavior.GetType()))
                {
                    host.Description.Behaviors.Add(behavior);
                }
            }
            host.Description.Behaviors.Add(new AuthorizationCheck());
            return host;
        }

        private class AuthorizationCheck : IServiceBehavior, IDispatchMessageInspector
        {
            public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
                Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
                foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                {
                    foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                    {
                        endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
                    }
                }
            }

            public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
            }

            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                OperationContext operationContext = OperationContext.Current;
                if (request.Properties.Security == null)
                {
                    // An unsecured call has no security context, as with .NET's WCF.
                    request.Properties.Security = new SecurityMessageProperty { ServiceSecurityContext = null };
                }
                ServiceAuthorizationManager manager = operationContext.EndpointDispatcher.DispatchRuntime.ServiceAuthorizationManager;
                if (manager != null && !manager.CheckAccess(operationContext, ref request))
                {
                    throw new SecurityAccessDeniedException("Access is denied.");
                }
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState)
            {
            }
        }
    }
}
