using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for getting messages.
    /// </summary>
    [ServiceContract]
    public interface IMessageService
    {
        /// <summary>
        /// Gets the message content by the specified identifier.
        /// </summary>
        /// <param name="messageId">message identifier</param>
        /// <returns>message content</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate= "get?messageId={messageId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting message status (messageId = {0})")]
        DTO.ServiceResponse<string> GetMessageContent(int messageId);

        /// <summary>
        /// Determines whether the specified message has been deleted.
        /// </summary>
        /// <param name="messageId">message identifier</param>
        /// <returns>true if the message has been deleted, false otherwise</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "isDeleted?messageId={messageId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Check message deletion (messageId = {0})")]
        DTO.ServiceResponse<bool> IsDeleted(int messageId);

        /// <summary>
        /// Determines whether the specified message has been read.
        /// </summary>
        /// <param name="messageId">message identifier</param>
        /// <returns>true if the message has been read, false otherwise</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "isRead?messageId={messageId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Check message read status (messageId = {0})")]
        DTO.ServiceResponse<bool> IsRead(int messageId);
    }
}
