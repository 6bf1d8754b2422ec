using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.Order;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for ordering articles.
    /// </summary>
    [ServiceContract]
    public interface IOrderService
    {
        /// <summary>
        /// Gets the associated order for the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>client order related to the specified table</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "get?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting order for table (tableId = {0})")]
        DTO.ServiceResponse<Order> GetOrder(int tableId);

        /// <summary>
        /// Gets the temporary order for the specified user token.
        /// </summary>
        /// <param name="token">user token for determining unsent order</param>
        /// <returns>client order related to the specified token</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "gettemporary?token={token}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting temporary order for user token (token = {0})")]
        DTO.ServiceResponse<Order> GetTemporaryOrder(string token);

        /// <summary>
        /// Gets the temporary order for the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>client order related to the specified table</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "gettemporarybytable?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting temporary order for table id (tableId = {0})")]
        DTO.ServiceResponse<Order> GetTemporaryOrderByTable(int tableId);

        /// <summary>
        /// Inserts the specified order list and send comande automatically to printer.
        /// </summary>        
        /// <param name="orderInsertionRequest">item list to be inserted/printed and client observations</param>
        /// <returns>print ticket for comanda, null if printing does not succeed</returns>
        [OperationContract]        
        [WebInvoke(Method = "POST", UriTemplate = "insertandprint", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Inserting order")]
        DTO.ServiceResponse<PrintTicket> InsertAndPrintOrder(OrderInsertionRequest orderInsertionRequest);

        /// <summary>
        /// Inserts a take-away/delivery order.
        /// </summary>        
        /// <param name="deliveryInsertionRequest">order info</param>
        /// <returns>confirmation message</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "insertdelivery", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Inserting delivery")]
        DTO.ServiceResponse<string> InsertDelivery(DeliveryInsertionRequest deliveryInsertionRequest);

        /// <summary>
        /// Inserts a temporary order for client signaling.
        /// </summary>        
        /// <param name="orderInsertionRequest">item list to be inserted/printed and client observations</param>
        /// <returns>simple message about insertion result</returns>
        [OperationContract]        
        [WebInvoke(Method = "POST", UriTemplate = "inserttemporary", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Inserting temporary order")]
        DTO.ServiceResponse<string> InsertTemporaryOrder(OrderInsertionRequest orderInsertionRequest);

        /// <summary>
        /// Deletes order. It will print a deletion ticket.
        /// </summary>       
        /// <param name="orderId">id of the order to be deleted</param>
        /// <returns>deletion ticket containing deleted items</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "delete?orderId={orderId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Deleting order (orderId = {0})")]
        DTO.ServiceResponse<DeletionTicket> Delete(int orderId);

        /// <summary>
        /// Deletes temporary orders for the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>        
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "deletetemporarybytable?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Deleting temporary order for table (tableId = {0})")]
        DTO.ServiceResponse<bool> DeleteTemporaryOrdersByTable(int tableId);
    }
}
