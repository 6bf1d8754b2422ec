using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Web.Compilation;

namespace CalviLor.Service
{
    /// <summary>
    /// Named by each .svc file. Mono's WCF ignores IServiceBehavior attributes on a service class,
    /// so the host gets the class's own ones (such as ErrorHandledOperation) here.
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
            return host;
        }
    }
}
