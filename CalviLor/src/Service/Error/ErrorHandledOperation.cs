/*
 * Applied to a service class, this attribute registers itself as an error handler on each channel
 * dispatcher of the host. HandleError reports every exception as handled. ProvideFault replaces
 * the outgoing fault with a serialized response that is marked as a JSON body and sent with HTTP
 * status 200 and a JSON content type.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using CalviLor.DTO;

namespace CalviLor.Service.Error
{
    /// <summary>
    /// Turns an exception thrown by an operation of the service it marks into the services' JSON
    /// error response, ServiceResponse with Status Error and the exception's message as Error.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ErrorHandledOperation : Attribute, IServiceBehavior, IErrorHandler
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Each dispatcher is cast to ChannelDispatcher. A single handler instance serves all
            // of them, so it keeps no per-call state.
            foreach (ChannelDispatcherBase channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                ((ChannelDispatcher)channelDispatcher).ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public bool HandleError(Exception error)
        {
            // Returning true tells WCF the error is handled, so it does not abort the session or
            // instance context because of it.
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            var response = new ServiceResponse<object> { Status = ServiceResponseStatus.Error, Error = error.Message };
            // The action is null, and the exception's full message goes to the client.
            fault = Message.CreateMessage(version, null, response, new DataContractJsonSerializer(typeof(ServiceResponse<object>)));
            // Marking the body format as JSON makes the web encoder write the serialized response
            // as JSON instead of XML.
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            // Status 200 means clients learn of a failure from the Status field in the body, not
            // from the HTTP code.
            var httpResponse = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.OK };
            httpResponse.Headers[HttpResponseHeader.ContentType] = "application/json";
            fault.Properties.Add(HttpResponseMessageProperty.Name, httpResponse);
        }
    }
}
