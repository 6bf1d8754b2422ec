using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using CalviLor.DTO;
using CalviLor.DTO.Environment;
using CalviLor.Service.Caching;
using CalviLor.Service.Logging;

namespace CalviLor.Service
{
    /// <summary>
    /// WCF service for getting tables and rooms
    /// </summary>
    [ServiceContract]
    public interface IEnvironmentService
    {
        /// <summary>
        /// Gets the infinitum environment.
        /// </summary>
        /// <returns>infinitum environment</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting environment")]
        [CacheableOperation(CachingRegion = "environment")]
        DTO.ServiceResponse<CalviLor.DTO.Environment.Environment> GetEnvironment();

        /// <summary>
        /// Gets the status for each table in the specified room.
        /// </summary>
        /// <param name="roomId">room identifier</param>
        /// <returns>status for each table</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/status?roomId={roomId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting tables status (roomId = {0})")]
        DTO.ServiceResponse<Dictionary<int, TableStatus>> GetTablesStatus(int roomId);

        /// <summary>
        /// Gets the status for each table in the specified room.
        /// </summary>
        /// <param name="roomId">room identifier</param>
        /// <returns>status for each table</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/realstatus?roomId={roomId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting tables status (roomId = {0})")]
        DTO.ServiceResponse<Dictionary<int, TableStatus>> GetRealTablesStatus(int roomId);

        /// <summary>
        /// Gets the table information by the specified name.
        /// </summary>
        /// <param name="name">table number</param>
        /// <returns>table information</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables?name={name}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting table (name = {0})")]
        DTO.ServiceResponse<CalviLor.DTO.Environment.Environment> GetTable(string name);

        /// <summary>
        /// Checkout the table using the specified id.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>success flag</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/checkout?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Checking out table (tableId = {0})")]
        DTO.ServiceResponse<bool> CheckoutTable(int tableId);

        /// <summary>
        /// Checkins the table using the specified id.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>success flag</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/checkin?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Checking in table (tableId = {0})")]
        DTO.ServiceResponse<bool> CheckinTable(int tableId);

        /// <summary>
        /// Gets the next booking for the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>next booking if any, null if not</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/booking?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting next table booking (tableId = {0})")]
        DTO.ServiceResponse<Booking> GetNextBooking(int tableId);

        /// <summary>
        /// Deletes booking for the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <param name="bookingId">booking identifier</param>
        /// <returns>true for successful removal, false otherwise</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/booking/delete?tableId={tableId}&bookingId={bookingId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Deleting table booking (tableId = {0}, bookingId = {1})")]
        DTO.ServiceResponse<bool> DeleteBooking(int tableId, int bookingId);

        /// <summary>
        /// Gets a new order session id related to the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>a new session id</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/newOrderSessionId?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting a new session id for a new order insertion (tableId = {0})")]
        DTO.ServiceResponse<Guid> GetNewOrderSessionId(int tableId);

        /// <summary>
        /// Gets the idPriceList pointed from the specified table.
        /// </summary>
        /// <param name="tableId">table identifier</param>
        /// <returns>the idPriceList pointed by the specified table</returns>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "environment/tables/idpricelist?tableId={tableId}", ResponseFormat = WebMessageFormat.Json)]
        [LoggableOperation(Message = "Getting idPrice form table (tableId = {0})")]
        DTO.ServiceResponse<int> GetTablePriceID(int tableId);
    }
}
