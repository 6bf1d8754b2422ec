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
    /// ServiceAuthorizationManager, so AuthorizationCheck does both before each call. A refused
    /// call is failed by the operation's invoker, where the service's error handlers see it.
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
            // Mono's web listener leaves a transaction of its own as the opening thread's ambient
            // one, which later work on that thread would join and never commit.
            host.Opened += (sender, e) => System.Transactions.Transaction.Current = null;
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
                        foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                        {
                            operation.Invoker = new RefusingInvoker(operation.Invoker);
                        }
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
                    request.Properties[AccessDenied] = true;
                }
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState)
            {
            }
        }

        private const string AccessDenied = "CalviLor.AccessDenied";

        private class RefusingInvoker : IOperationInvoker
        {
            private readonly IOperationInvoker originalInvoker;

            public RefusingInvoker(IOperationInvoker originalInvoker)
            {
                this.originalInvoker = originalInvoker;
            }

            public bool IsSynchronous
            {
                get { return this.originalInvoker.IsSynchronous; }
            }

            public object[] AllocateInputs()
            {
                return this.originalInvoker.AllocateInputs();
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                Refuse();
                return this.originalInvoker.Invoke(instance, inputs, out outputs);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                Refuse();
                return this.originalInvoker.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                return this.originalInvoker.InvokeEnd(instance, out outputs, result);
            }

            private static void Refuse()
            {
                if (OperationContext.Current.IncomingMessageProperties.ContainsKey(AccessDenied))
                {
                    // Mono's dispatcher hands only an invocation's wrapped exceptions to the error
                    // handlers, as it gets them from the reflected call.
                    throw new System.Reflection.TargetInvocationException(new SecurityAccessDeniedException("Access is denied."));
                }
            }
        }
    }
}
