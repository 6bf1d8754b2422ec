using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CalviLor.Service.Logging
{
    /// <summary>
    /// Logs each call of the operation it marks through LoggableOperationInvoker; Message is a
    /// format string over the operation inputs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class LoggableOperation : Attribute, IOperationBehavior
    {
        public string Message { get; set; }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            dispatchOperation.Invoker = new LoggableOperationInvoker(dispatchOperation.Invoker, this.Message);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
