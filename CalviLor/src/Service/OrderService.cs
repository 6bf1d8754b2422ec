/*
 * Reads the stored rows of an order, a user's temporary order or a table's temporary order and
 * rebuilds them into Order DTOs, and turns Order DTOs back into rows for insertion. On the read
 * side, rows are split into three groups: main rows, variation rows linked to a row's Riga through
 * idVariazione, and composition rows linked through idRigaMaster_Mezza. Each main row becomes an
 * OrderItem whose Composition starts with that row, mapped by one of the two GetOrderItem
 * overloads. On the write side, GetOrderItems and GetTemporaryOrderItems flatten each composition
 * entry and its variations into numbered rows. InsertAndPrintOrder, InsertTemporaryOrder and
 * InsertDelivery store those rows inside a TransactionScope together with the matching
 * table-status, preorder-flag, delivery or message records, and Delete and
 * DeleteTemporaryOrdersByTable undo the table state in the same way. The only shared state is the
 * static lock that serializes new order numbers between the insert methods.
 */
using CalviLor.DTO;
using CalviLor.DTO.Order;
using CalviLor.I18N;
using CalviLor.Service.Error;
using CalviLor.Service.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using System.Transactions;
using MsgType = CalviLor.DataAccess.Message.MessageType;

namespace CalviLor.Service
{
    /// <summary>
    /// Lets the WCF host run the service with or without ASP.NET compatibility mode. The caller's
    /// user id, used for defaults and messages, comes from GetUserId on the base class.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ErrorHandledOperation]
    public class OrderService : AbstractSecurityAwareService, IOrderService
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance in the process.
        /// InsertAndPrintOrder and InsertDelivery both hold it around GetNewOrderNumber, so two
        /// requests in this process never run the number generator at the same time. It does not
        /// cover other processes or the order id generator.
        /// </summary>
        private static object orderNumberGeneratorLock = new object();

        /// <summary>
        /// Rebuilds the stored order of a table. Menu categories and dishes are loaded first
        /// because the four-argument GetOrderItem needs them to fill CategoryGroupId,
        /// ConcorreAPrezzo and RepresentMenu. The rows are then split three ways, and each main row
        /// becomes one OrderItem. A table with no rows yields an Error response with the key
        /// order.notfound rather than an empty order.
        /// </summary>
        public ServiceResponse<Order> GetOrder(int tableId)
        {
            List<DataAccess.Model.MenuCategory> categories = null;
            List<DataAccess.Model.MenuDish> dishes = null;
            // Both lists are fully built before this DAL is disposed, so GetOrderItem can scan
            // them later.
            using (var menuDal = new DataAccess.Menu.MenuDal())
            {
                categories = menuDal.GetCategories();
                dishes = menuDal.GetDishes();
            }

            using (var orderDal = new DataAccess.Order.OrderDal())
            {
                var orderItems = orderDal.GetOrder(tableId);

                // Besides producing the not-found error, this guard keeps the First() calls below
                // from throwing on an empty list.
                if (orderItems.Count.Equals(0))
                {
                    return new ServiceResponse<Order>
                    {
                        Status = ServiceResponseStatus.Error,
                        Error = "order.notfound"
                    };
                }

                // A main row is one that is not a variation (variazione false or null) and has no
                // master row (idRigaMaster_Mezza null or -1). For example, a row with Riga 4 and
                // idRigaMaster_Mezza 1 is not main; it is attached below to the main row whose
                // Riga is 1.
                var mainOrderItems = orderItems.Where(orderItem => (false.Equals(orderItem.variazione) || !orderItem.variazione.HasValue) && ((-1).Equals(orderItem.idRigaMaster_Mezza) || !orderItem.idRigaMaster_Mezza.HasValue));
                // Only an explicit true counts; a null variazione leaves the row among the main
                // rows. These rows are matched to their owner in GetOrderItem through
                // idVariazione.
                var variationOrderItems = orderItems.Where(orderItem => true.Equals(orderItem.variazione));
                // Any non-null master value qualifies, including -1, but a row only ends up in a
                // Composition when its idRigaMaster_Mezza equals some main row's Riga. All three
                // queries are deferred and re-run over orderItems each time they are enumerated.
                var compositionOrderItems = orderItems.Where(orderItem => orderItem.idRigaMaster_Mezza.HasValue);

                ServiceResponse<Order> response = null;

                // Any exception in the mapping is rethrown as a plain Exception carrying only the
                // original message. Examples are a null .Value on the first row, or a Single() in
                // GetOrderItem that finds several dishes with the same id.
                try
                {
                    response = new ServiceResponse<Order>();
                    response.Status = ServiceResponseStatus.Ok;
                    response.Message = new Order();
                    // The order header is copied from the first row, so every row is expected to
                    // carry the same order, room, table and number. Each .Value throws if the
                    // first row has a null there.
                    response.Message.Id = orderItems.First().idComanda.Value;
                    response.Message.RoomId = orderItems.First().idSala.Value;
                    response.Message.TableId = orderItems.First().idTavolo.Value;
                    response.Message.Number = orderItems.First().numeroComanda.Value;
                    response.Message.Type = orderItems.First().idTipoComanda;
                    response.Message.Items = new List<OrderItem>();

                    // Item ids are a 1-based position within this response (1, 2, 3 for three main
                    // rows), not stored ids.
                    var itemId = 0;
                    foreach (var mainOrderItem in mainOrderItems)
                    {
                        var orderItem = new OrderItem();
                        orderItem.Id = ++itemId;
                        orderItem.UserId = mainOrderItem.idUtente;
                        orderItem.Quantity = mainOrderItem.qta.GetValueOrDefault();
                        orderItem.PrechangeQuantity = mainOrderItem.qtaPreModifica.GetValueOrDefault();
                        orderItem.PrechangeDescription = mainOrderItem.descrizionePreModifica;
                        orderItem.IsSignalled = mainOrderItem.segnalazione.GetValueOrDefault();
                        orderItem.Turn = mainOrderItem.turno.GetValueOrDefault();
                        orderItem.PrechangeTurn = mainOrderItem.turnoPreModifica;
                        orderItem.IsDeleted = mainOrderItem.Eliminato.GetValueOrDefault();
                        orderItem.IsModified = mainOrderItem.Modificato.GetValueOrDefault();
                        orderItem.IsPrintable = mainOrderItem.rigaStampabile.GetValueOrDefault();
                        orderItem.IsPrinted = mainOrderItem.StampataAlmenoUnaVolta.GetValueOrDefault();
                        // Stampa 0 means the row is still to be printed. GetOrderItems writes the
                        // inverse, Stampa = ToPrint ? 0 : 1, so the flag round-trips.
                        orderItem.ToPrint = 0.Equals(mainOrderItem.Stampa);
                        orderItem.MenuOfTheDayId = mainOrderItem.idMenuDelGiorno;
                        // A null bloccata counts as not blocked.
                        orderItem.BlockFiscalDocumentEmission = mainOrderItem.bloccata == true;
                      

                        // The Composition starts with the main row itself, followed by each
                        // composition row whose idRigaMaster_Mezza equals the main row's Riga,
                        // each mapped with its own variations. For example, a main row with Riga 1
                        // and composition rows with Riga 4 and 6 pointing at 1 give Composition
                        // [row 1, row 4, row 6].
                        orderItem.Composition = new List<OrderItemComposition>()
                            .Concat(new List<OrderItemComposition>() { GetOrderItem(mainOrderItem, variationOrderItems, categories, dishes) })
                            .Concat(compositionOrderItems.Where(compositionOrderItem => compositionOrderItem.idRigaMaster_Mezza == mainOrderItem.Riga).Select(compositionOrderItem => GetOrderItem(compositionOrderItem, variationOrderItems, categories, dishes)))
                            .ToList();
                        
                        response.Message.Items.Add(orderItem);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }

                return response;
            }
        }

        /// <summary>
        /// Rebuilds the temporary order held for the user who owns the given token. An unknown
        /// token returns user.notfound, and a user without temporary rows returns order.notfound.
        /// The split into main, variation and composition rows is the same as in GetOrder. The
        /// two-argument GetOrderItem is used, so no menu data is read.
        /// </summary>
        public ServiceResponse<Order> GetTemporaryOrder(string token)
        {
            using (var userDal = new DataAccess.User.UserDal())
            {
                var user = userDal.GetUserByToken(token);

                if (user == null)
                {
                    return new ServiceResponse<Order>
                    {
                        Status = ServiceResponseStatus.Error,
                        Error = "user.notfound"
                    };
                }

                using (var orderDal = new DataAccess.Order.OrderDal())
                {
                    // Captured by the Select lambda below and incremented as ToList enumerates it,
                    // which numbers the items 1, 2, 3 in the order of mainOrderItems.
                    var itemId = 0;
                    var orderItems = orderDal.GetTemporaryOrder(user.IDUtente);

                    if (orderItems.Count.Equals(0))
                    {
                        return new ServiceResponse<Order>
                        {
                            Status = ServiceResponseStatus.Error,
                            Error = "order.notfound"
                        };
                    }

                    var mainOrderItems = orderItems.Where(orderItem => (false.Equals(orderItem.variazione) || !orderItem.variazione.HasValue) && ((-1).Equals(orderItem.idRigaMaster_Mezza) || !orderItem.idRigaMaster_Mezza.HasValue));
                    var variationOrderItems = orderItems.Where(orderItem => true.Equals(orderItem.variazione));
                    var compositionOrderItems = orderItems.Where(orderItem => orderItem.idRigaMaster_Mezza.HasValue);

                    // Unlike GetOrder, Id, Number, RoomId and TableId are left unset.
                    // TemporaryUserId records whose temporary rows these are; InsertAndPrintOrder
                    // uses it to remove those rows and clear the table's preorder flag once the
                    // order is placed.
                    return new ServiceResponse<Order>
                    {
                        Status = ServiceResponseStatus.Ok,
                        Message = new Order
                        {
                            TemporaryUserId = user.IDUtente,
                            Type = orderItems.First().idTipoComanda,
                            Items = mainOrderItems.Select(orderItem =>
                            {
                                var item = new OrderItem();

                                item.Id = ++itemId;
                                item.UserId = orderItem.idUtente;
                                item.Quantity = orderItem.qta.GetValueOrDefault();
                                item.PrechangeQuantity = orderItem.qtaPreModifica.GetValueOrDefault();
                                item.PrechangeDescription = orderItem.descrizionePreModifica;
                                item.IsSignalled = orderItem.segnalazione.GetValueOrDefault();
                                item.Turn = orderItem.turno.GetValueOrDefault();
                                item.PrechangeTurn = orderItem.turnoPreModifica;
                                item.IsDeleted = orderItem.Eliminato.GetValueOrDefault();
                                item.IsModified = orderItem.Modificato.GetValueOrDefault();
                                item.IsPrintable = orderItem.rigaStampabile.GetValueOrDefault();
                                item.IsPrinted = orderItem.StampataAlmenoUnaVolta.GetValueOrDefault();
                                // Same inverse Stampa mapping as in GetOrder. MenuOfTheDayId and
                                // BlockFiscalDocumentEmission are not read back for temporary
                                // rows.
                                item.ToPrint = 0.Equals(orderItem.Stampa);

                                item.Composition = new List<OrderItemComposition>()
                                    .Concat(new List<OrderItemComposition>() { GetOrderItem(orderItem, variationOrderItems) })
                                    .Concat(compositionOrderItems.Where(compositionOrderItem => compositionOrderItem.idRigaMaster_Mezza == orderItem.Riga).Select(compositionOrderItem => GetOrderItem(compositionOrderItem, variationOrderItems)))
                                    .ToList();

                                return item;
                            })
                            .ToList()
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Same mapping as GetTemporaryOrder, but the rows are selected by table instead of by
        /// user. The returned Order carries no TemporaryUserId, so placing it as-is skips the
        /// temporary-row cleanup in InsertAndPrintOrder.
        /// </summary>
        public ServiceResponse<Order> GetTemporaryOrderByTable(int tableId)
        {
            using (var orderDal = new DataAccess.Order.OrderDal())
            {
                var itemId = 0;
                var orderItems = orderDal.GetTemporaryOrderByTable(tableId);

                // Same not-found guard as the other readers, which also protects the First() call
                // below.
                if (orderItems.Count.Equals(0))
                {
                    return new ServiceResponse<Order>
                    {
                        Status = ServiceResponseStatus.Error,
                        Error = "order.notfound"
                    };
                }

                // Same three-way split into main, variation and composition rows as in GetOrder.
                var mainOrderItems = orderItems.Where(orderItem => (false.Equals(orderItem.variazione) || !orderItem.variazione.HasValue) && ((-1).Equals(orderItem.idRigaMaster_Mezza) || !orderItem.idRigaMaster_Mezza.HasValue));
                var variationOrderItems = orderItems.Where(orderItem => true.Equals(orderItem.variazione));
                var compositionOrderItems = orderItems.Where(orderItem => orderItem.idRigaMaster_Mezza.HasValue);

                return new ServiceResponse<Order>
                {
                    Status = ServiceResponseStatus.Ok,
                    Message = new Order
                    {
                        Type = orderItems.First().idTipoComanda,
                        Items = mainOrderItems.Select(orderItem =>
                        {
                            var item = new OrderItem();

                            item.Id = ++itemId;
                            item.UserId = orderItem.idUtente;
                            item.Quantity = orderItem.qta.GetValueOrDefault();
                            item.PrechangeQuantity = orderItem.qtaPreModifica.GetValueOrDefault();
                            item.PrechangeDescription = orderItem.descrizionePreModifica;
                            item.IsSignalled = orderItem.segnalazione.GetValueOrDefault();
                            item.Turn = orderItem.turno.GetValueOrDefault();
                            item.PrechangeTurn = orderItem.turnoPreModifica;
                            item.IsDeleted = orderItem.Eliminato.GetValueOrDefault();
                            item.IsModified = orderItem.Modificato.GetValueOrDefault();
                            item.IsPrintable = orderItem.rigaStampabile.GetValueOrDefault();
                            item.IsPrinted = orderItem.StampataAlmenoUnaVolta.GetValueOrDefault();
                            item.ToPrint = 0.Equals(orderItem.Stampa);

                            item.Composition = new List<OrderItemComposition>()
                                .Concat(new List<OrderItemComposition>() { GetOrderItem(orderItem, variationOrderItems) })
                                .Concat(compositionOrderItems.Where(compositionOrderItem => compositionOrderItem.idRigaMaster_Mezza == orderItem.Riga).Select(compositionOrderItem => GetOrderItem(compositionOrderItem, variationOrderItems)))
                                .ToList();

                            return item;
                        })
                        .ToList()
                    }
                };
            }
        }

        /// <summary>
        /// Wraps the string the DAL returns for the order in an Ok response; no error status is
        /// produced here, whatever that string is.
        /// </summary>
        public ServiceResponse<String> GetComandaStatus(int idComanda)
        {
            String stato;
            using (var orderDal = new DataAccess.Order.OrderDal())
                stato = orderDal.isComandaOkPerStampa(idComanda);
            return new ServiceResponse<String>
            {
                Status = ServiceResponseStatus.Ok,
                Message = stato
            };
        }

        /// <summary>
        /// Stores an order and queues a document for it, all in one TransactionScope. The order id
        /// and number come from the request; failing that, from the open order already on the room
        /// and table; failing that, from the generators. Rows built by GetOrderItems replace the
        /// previous ones, and the table moves from Free to Busy or from Booked to BookedAndBusy.
        /// Finally a message row is inserted, and its id is returned as the PrintTicket value.
        /// </summary>
        public ServiceResponse<PrintTicket> InsertAndPrintOrder(OrderInsertionRequest orderInsertionRequest)
        {

            var order = orderInsertionRequest.Order;
            var documentType = orderInsertionRequest.DocumentType;
            var isOffline = orderInsertionRequest.IsOffline;
            var orderId = order.Id;
            

            // Items without a UserId are attributed to the calling user; items that already have
            // one keep it.
            var userId = base.GetUserId();
            order.Items.ForEach(item =>
            {
                if (!item.UserId.HasValue)
                {
                    item.UserId = userId;
                }
            });

            var messageId = -1;

            // DAL work inside the scope commits only when Complete is reached. An exception before
            // that disposes the scope uncompleted and rolls back whatever enlisted in it.
            using (var orderInsertionTransactionScope = new TransactionScope())
            {
                int? orderNumber = null;
                List<DataAccess.Model.OrderItem> orderItems;

                using (var orderDal = new DataAccess.Order.OrderDal())
                {
                    // For an existing order (order.Id set), the request's number is kept as is and
                    // nothing is generated.
                    orderNumber = order.Number;

                    // get existing order data when it's an insert
                    if (!orderId.HasValue)
                    {

                        // BEGIN - do upsert (se esiste und fiscale, aggiorna)

                        if (order.RoomId != null && order.TableId != null)
                        {
                            // When the room and table already have an order, its id (Item1) and
                            // number (Item2) are reused, so the new rows overwrite that order
                            // instead of opening a second one. The casts are safe because both ids
                            // were checked for null.
                            var orderData = orderDal.GetOrderData((int)order.RoomId, (int)order.TableId);

                            if (orderData != null)
                            {
                                orderId = orderData.Item1;
                                orderNumber = orderData.Item2;
                            }
                        }
                            
                        // END - do upsert

                        if (!orderId.HasValue)
                            orderId = orderDal.GetNewOrderId();

                        // A new id is generated only if neither the request nor the lookup
                        // supplied one, and the number likewise; only the number generator runs
                        // under the shared lock.
                        if (!orderNumber.HasValue)
                            lock (orderNumberGeneratorLock)
                            {
                                orderNumber = orderDal.GetNewOrderNumber();
                            }
                    }

                    // The id generator closes over orderDal, so GetOrderItems must be called while
                    // this using block is still open; it runs once per row produced.
                    orderItems = GetOrderItems(order, orderId, orderNumber, orderInsertionRequest.ChiaveSessioneOperazioniTavolo, null, order.RoomId,
                        orderItemIdGenerator: () => orderDal.GetNewItemId()
                    );

                    var orderItemsPiatti = new List<DataAccess.Model.OrderItem>();

                    // For documents other than an order print, only rows with a category are kept,
                    // so the Insert below receives no variation rows. A composition entry whose
                    // CategoryId is null is dropped too.
                    if (documentType != DocumentType.Order && documentType != DocumentType.FullOrder)
                    {
                        for(int i=0; i<orderItems.Count; i++){
                                
                            DataAccess.Model.OrderItem orderItem = orderItems[i]; 
                                
                            // gli elementi con cat = null in realtà sono elementi di variazione
                                
                            if (orderItem.cat != null)
                            { 

                                orderItemsPiatti.Add(orderItem);
                                    
                            }
                            
                        }
                            
                        orderItems = orderItemsPiatti;

                    }
                        

                    // Deleting before inserting turns the insert into a replacement of the stored
                    // rows. Online, rows are deleted by table id, and the cast throws if TableId
                    // is null. Offline, they are deleted by the session key, and offline without a
                    // key nothing is deleted before the insert.
                    if (!isOffline)
                    {
                        orderDal.Delete((int)order.TableId);
                    }
                    else if(orderInsertionRequest.ChiaveSessioneOperazioniTavolo != null)
                    {
                        orderDal.Delete(orderInsertionRequest.ChiaveSessioneOperazioniTavolo.Value);
                              
                    }
                    
                    orderDal.Insert(orderItems);

                    // Once a preorder becomes a real order, its temporary rows are removed by the
                    // owning user's id.
                    if (order.TemporaryUserId != null)
                        orderDal.DeleteTemporaryByUserId((int)order.TemporaryUserId);
                }

                using (var environmentDal = new DataAccess.Environment.EnvironmentDal())
                {
                    // Clears the preorder flag that InsertTemporaryOrder sets. The table id casts
                    // here and below throw if TableId is null, which aborts the whole transaction.
                    if (order.TemporaryUserId != null)
                        environmentDal.UpdateTablePreorderStatus((int)order.TableId, false);

                    // Free becomes Busy and Booked becomes BookedAndBusy; any other status,
                    // including a table that is already busy, is left unchanged. Delete applies
                    // the reverse mapping.
                    var tableStatus =
                        (CalviLor.DataAccess.Environment.TableStatusType?)environmentDal.GetTableStatus(
                            (int)order.TableId);
                    CalviLor.DataAccess.Environment.TableStatusType? newTableStatus = null;

                    switch (tableStatus)
                    {
                        case CalviLor.DataAccess.Environment.TableStatusType.Free:
                            newTableStatus = DataAccess.Environment.TableStatusType.Busy;
                            break;
                        case CalviLor.DataAccess.Environment.TableStatusType.Booked:
                            newTableStatus = DataAccess.Environment.TableStatusType.BookedAndBusy;
                            break;
                    }

                    if (newTableStatus != null)
                        environmentDal.UpdateTableStatus((int)order.TableId, (int)newTableStatus);

                    // Runs whenever the request had no order.Id, which includes the case where an
                    // open order was found above. The opening time is the earliest composition
                    // timestamp, with missing timestamps counted as now. For example, one item
                    // with a composition at time T and another with compositions at T plus five
                    // minutes and without a time give T, when T is earlier than now; an order with
                    // no items gives now. Every item needs at least one composition entry, or the
                    // inner Min throws.
                    if (order.Id == null)
                        environmentDal.UpdateTableOpeningTimestamp((int)order.TableId, order.Items.Select(item => item.Composition.Min(compositionItem => compositionItem.Timestamp ?? DateTime.Now)).DefaultIfEmpty(DateTime.Now).Min());
                }

                using (var messageDal = new DataAccess.Message.MessageDal())
                {
                    // Order and FullOrder queue a PrintOrder message with empty text, and the last
                    // argument is true only for FullOrder. The user attached to the message is the
                    // last item's UserId, or null for an order without items.
                    if (documentType == DocumentType.Order || documentType == DocumentType.FullOrder)
                    {
                        messageId = messageDal.Insert(
                            DataAccess.Message.MessageType.PrintOrder,
                            orderId,
                            order.RoomId,
                            order.TableId,
                           order.Items.Count == 0 ? null : order.Items.Last().UserId,
                            string.Empty,
                            documentType == DocumentType.FullOrder
                        );
                    }
                    else
                    {
                        // Every other document type queues a message of the DAL's document type.
                        // Allegato maps to CopiaAnnullo, CopiaRitiro maps to Ritiro, and anything
                        // else falls back to FinalResume.
                        DataAccess.Message.DocumentType rtDocumentType = DataAccess.Message.DocumentType.FinalResume;

                        if (documentType == DocumentType.Allegato)
                        {
                            rtDocumentType = DataAccess.Message.DocumentType.CopiaAnnullo;
                        }
                        else if (documentType == DocumentType.CopiaRitiro)
                        {
                            rtDocumentType = DataAccess.Message.DocumentType.Ritiro;
                        }

                        messageId = messageDal.Insert(
                            rtDocumentType,
                            orderId,
                            order.RoomId,
                            order.TableId,
                            order.Items.Count == 0 ? null : order.Items.Last().UserId
                        );
                    }
                }
             
                // Completing here, after the rows, table updates and message are all written, lets
                // them commit together when the scope is disposed.
                orderInsertionTransactionScope.Complete();
            }

            // The ticket value is the inserted message's id; the initial -1 is overwritten in both
            // branches above.
            return new ServiceResponse<PrintTicket>
            {
                Status = ServiceResponseStatus.Ok,
                Message = new PrintTicket
                {
                    Value = messageId
                }
            };
        }

        /// <summary>
        /// Stores a preorder in the temporary tables. Unlike InsertAndPrintOrder, every item's
        /// UserId is overwritten with the caller's, a fresh temporary id is taken on every call,
        /// and no number is assigned. The table's preorder flag is set and a table-status broadcast
        /// is sent, and the new temporary order id is returned as a string.
        /// </summary>
        public ServiceResponse<string> InsertTemporaryOrder(OrderInsertionRequest orderInsertionRequest)
        {
            var order = orderInsertionRequest.Order;

            var userId = base.GetUserId();
            order.Items.ForEach(item =>
            {
                item.UserId = userId;
            });

            using (var orderInsertionTransactionScope = new TransactionScope())
            {
                using (var orderDal = new DataAccess.Order.OrderDal())
                {
                    var orderId = orderDal.GetNewTemporaryOrderId();

                    // Uses the same row layout as GetOrderItems. Ids come from the temporary id
                    // generator, which closes over orderDal and must therefore run inside this
                    // using block.
                    var orderItems = GetTemporaryOrderItems(order, orderId,
                        orderItemIdGenerator: () => orderDal.GetNewTemporaryItemId()
                    );

                    orderDal.Insert(orderItems);

                    using (var environmentDal = new DataAccess.Environment.EnvironmentDal())
                    {
                        // InsertAndPrintOrder and DeleteTemporaryOrdersByTable clear this flag
                        // again. The cast throws if the order has no TableId, rolling back the
                        // inserted rows.
                        environmentDal.UpdateTablePreorderStatus((int)order.TableId, true);
                    }

                    NetworkHelper.BroadcastUdpData(BroadcastMessageType.NotifyTableStatusUpdate);

                    orderInsertionTransactionScope.Complete();

                    return new ServiceResponse<string>
                    {
                        Status = ServiceResponseStatus.Ok,
                        Message = orderId.ToString()
                    };
                }
            }
        }
        
        /// <summary>
        /// Places a delivery order. The zone comes from the override address when one is given
        /// (left null if that address is not found); otherwise it comes from the customer record
        /// looked up by the caller's user id. The room is the one tied to that zone. The order
        /// always gets a fresh id and number, and its rows carry the delivery type. A delivery
        /// record is added with the default pony, plus a fee row for home deliveries with a
        /// positive fee.
        /// </summary>
        public ServiceResponse<string> InsertDelivery(DeliveryInsertionRequest deliveryInsertionRequest)
        {
            int orderId;
            using (var orderInsertionTransactionScope = new TransactionScope())
            {
                using (var orderDal = new DataAccess.Order.OrderDal())
                {
                    var userId = base.GetUserId();

                    int? zoneId = null;
                    if (deliveryInsertionRequest.AddressIdOverride.HasValue)
                    {
                        using (var addressDal = new DataAccess.Address.AddressDal())
                        {
                            var customerAddress = addressDal.Get(deliveryInsertionRequest.AddressIdOverride.Value);

                            if (customerAddress != null)
                            {
                                zoneId = customerAddress.idZona;
                            }
                        }

                    }
                    else
                    {
                        using (var customerDal = new DataAccess.Customer.CustomerDal())
                            zoneId = customerDal.Get(userId).idZona;
                    }
                    
                    int? roomId = null;
                    // Without a zone, roomId stays null and the rows are stored with no room.
                    if (zoneId != null)
                    {
                        using (var environmentDal = new DataAccess.Environment.EnvironmentDal())
                        {
                            roomId = environmentDal.GetRoomIdBy(zoneId.Value);
                        }
                    }

                    var order = deliveryInsertionRequest.Order;
                    order.Items.ForEach(item =>
                    {
                        if (!item.UserId.HasValue)
                        {
                            item.UserId = userId;
                        }
                    });

                    // There is no lookup of an existing order here, unlike InsertAndPrintOrder;
                    // each call opens a new order.
                    orderId = orderDal.GetNewOrderId();
                    int orderNumber;
                    lock (orderNumberGeneratorLock)
                    {
                        orderNumber = orderDal.GetNewOrderNumber();
                    }

                    // No session key is passed; the delivery type is written into every row's
                    // tipoConsegna.
                    orderDal.Insert(GetOrderItems(order, orderId, orderNumber, null, deliveryInsertionRequest.DeliveryType, roomId,
                        orderItemIdGenerator: () => orderDal.GetNewItemId()
                    ));

                    using (var deliveryDal = new DataAccess.Delivery.DeliveryDal())
                    {
                        var pony = deliveryDal.GetDefaultPony();
                        // DeliveryDate is cast to DateTime, so a request without it throws and the
                        // whole scope rolls back; the zone may be null.
                        deliveryDal.Insert(orderId, (int)deliveryInsertionRequest.DeliveryType, deliveryInsertionRequest.Order.Customer.CustomerId, deliveryInsertionRequest.Order.Customer.FullName, (DateTime)order.DeliveryDate, zoneId, pony);

                        if (deliveryInsertionRequest.DeliveryType == DeliveryType.HomeDelivery)
                        {
                            if (order.DeliveryFee != null && order.DeliveryFee > 0)
                            {
                                // The fee row is tied to the same order id and number, and carries
                                // the customer's name, address and phone along with the room and
                                // calling user.
                                deliveryDal.InsertDeliveryFee((int)order.Type, (int)deliveryInsertionRequest.DeliveryType, orderId, orderNumber, order.DeliveryFee ?? 0, order.Customer.CustomerId, order.Customer.FullName, (DateTime)order.DeliveryDate, order.Customer.Address, order.Customer.Phone, string.Empty, roomId, null, 1, userId);
                            }
                        }
                    }

                    orderInsertionTransactionScope.Complete();
                }
            }

            // Sent once the scope is disposed and the order committed, so clients can read it.
            NetworkHelper.BroadcastUdpData(BroadcastMessageType.NotifyNewOrder, orderId.ToString("D12"));

            // The D12 format used in the broadcast pads the id to twelve digits, so 42 becomes
            // 000000000042; the response carries the plain id.
            return new ServiceResponse<string>
            {
                Status = ServiceResponseStatus.Ok,
                Error = null,
                Message = orderId.ToString()
            };
        }

        /// <summary>
        /// Queues the deletion of an order rather than removing rows here. In one scope, the table
        /// goes from Busy to Free or from BookedAndBusy to Booked. A DeleteOrder message is then
        /// inserted whose text names the order, table and room, and its id is returned as the
        /// DeletionTicket value.
        /// </summary>
        public ServiceResponse<DeletionTicket> Delete(int orderId)
        {
            var result = new ServiceResponse<DeletionTicket>
            {
                Status = ServiceResponseStatus.Ok,
                Message = null
            };

            using (var orderDal = new DataAccess.Order.OrderDal())
            {
                // The order data is read before the scope opens. Item1 is used as the room id,
                // Item2 as the table id and Item3 as the order number, as the calls below show.
                var orderInfo = orderDal.GetOrderData(orderId);
                using (var orderDeletionScope = new TransactionScope())
                {

                    using (var environmentDal = new DataAccess.Environment.EnvironmentDal())
                    {
                        // The cast throws when the order has no table id, before anything is
                        // written.
                        var tableStatus = (CalviLor.DataAccess.Environment.TableStatusType?)environmentDal.GetTableStatus((int)orderInfo.Item2);
                        CalviLor.DataAccess.Environment.TableStatusType? newTableStatus = null;

                        // Reverse of the mapping in InsertAndPrintOrder; any other status is left
                        // as it is.
                        switch (tableStatus)
                        {
                            case CalviLor.DataAccess.Environment.TableStatusType.Busy:
                                newTableStatus = DataAccess.Environment.TableStatusType.Free;
                                break;
                            case CalviLor.DataAccess.Environment.TableStatusType.BookedAndBusy:
                                newTableStatus = DataAccess.Environment.TableStatusType.Booked;
                                break;
                        }

                        if (newTableStatus != null)
                            environmentDal.UpdateTableStatus((int)orderInfo.Item2, (int)newTableStatus);
                    }
                    using (var messageDal = new DataAccess.Message.MessageDal())
                    {

                        var deletionTicket = new DeletionTicket();
                            // The message carries the room, table and calling user, text built by
                            // GetDeletionMessage, and false as its last argument, where
                            // InsertAndPrintOrder passes true only for FullOrder.
                            deletionTicket.Value = messageDal.Insert(MsgType.DeleteOrder,
                            orderId,
                            orderInfo.Item1,
                            orderInfo.Item2,
                            GetUserId(),
                            GetDeletionMessage(orderId, orderInfo.Item3, orderInfo.Item1, orderInfo.Item2),
                            false
                        );
                        

                        result.Message = deletionTicket;
                    }

                    // Completing after both the status change and the message insert lets them
                    // commit together.
                    orderDeletionScope.Complete();
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the table's temporary rows and clears its preorder flag together, then
        /// broadcasts a table-status update only after the scope has been disposed. A failure
        /// propagates as an exception, so whenever the method returns, Message is true.
        /// </summary>
        public ServiceResponse<bool> DeleteTemporaryOrdersByTable(int tableId)
        {
            var isOrderDeleted = false;

            using (var orderDal = new DataAccess.Order.OrderDal())
            {
                using (var transactionScope = new TransactionScope())
                {
                    orderDal.DeleteTemporaryByTable(tableId);

                    using (var environmentDal = new DataAccess.Environment.EnvironmentDal())
                    {
                        environmentDal.UpdateTablePreorderStatus(tableId, false);
                    }

                    transactionScope.Complete();
                    isOrderDeleted = true;
                }
            }

            NetworkHelper.BroadcastUdpData(BroadcastMessageType.NotifyTableStatusUpdate);

            return new ServiceResponse<bool>
            {
                Status = ServiceResponseStatus.Ok,
                Message = isOrderDeleted
            };
        }

        /// <summary>
        /// Maps one stored row to a composition entry and attaches its variations: the variation
        /// rows whose idVariazione equals this row's Riga. The dish list is searched by idArticolo
        /// to decide ConcorreAPrezzo and RepresentMenu, and the category list is used through
        /// GetCatGroup.
        /// </summary>
        private OrderItemComposition GetOrderItem(DataAccess.Model.OrderItem orderItem, IEnumerable<DataAccess.Model.OrderItem> variationOrderItems, IList<DataAccess.Model.MenuCategory> categories, IList<DataAccess.Model.MenuDish> dishes)
        {
            OrderItemComposition output = null;
            int variationId = 0;

            Func<DataAccess.Model.MenuDish, Boolean> isOrderedDish = (DataAccess.Model.MenuDish d) => d.idPietanza == orderItem.idArticolo;
            Func<DataAccess.Model.MenuDish, Boolean> isMenuOfTheDay = (DataAccess.Model.MenuDish d) => d.isMenuGiorno == true;

            // Returns 0 when no dish matches (DefaultIfEmpty passes null) and 0 when
            // nonConcorreAlConto is 1. It returns 1 when nonConcorreAlConto is null or any other
            // value; for example, a dish with nonConcorreAlConto 0 gives 1.
            Func<DataAccess.Model.MenuDish, int?> getConcorreAPrezzo = (DataAccess.Model.MenuDish d) =>
                d == null ? 0 : d.nonConcorreAlConto == null ? 1 : d.nonConcorreAlConto == 1 ? 0 : 1;

            try
            {
                // Single() throws when two dishes share the row's idArticolo, and the catch below
                // rethrows that with the message only. RepresentMenu is true only when exactly one
                // dish matches and it has isMenuGiorno true; no match gives false, because the
                // null test always passes and the Count test then fails. FractionalQuantity falls
                // back to 1 when qta_Mezza is null.
                output = new OrderItemComposition
                {
                    CategoryId = orderItem.cat,
                    CategoryGroupId = GetCatGroup(orderItem.cat, categories),
                    DishId = orderItem.idArticolo,
                    Description = orderItem.Descrizione,
                    Timestamp = orderItem.Ora,
                    Vat = orderItem.aIva.GetValueOrDefault(),
                    Price = orderItem.prezzo.GetValueOrDefault(),
                    MenuId = orderItem.idListino,
                    Code = orderItem.codiceRiga,
                    ConcorreAPrezzo = dishes.Where(isOrderedDish).DefaultIfEmpty().Select(getConcorreAPrezzo).Single(),
                    RepresentMenu = dishes.Where(isOrderedDish).Select(isMenuOfTheDay) != null && dishes.Where(isOrderedDish).Select(isMenuOfTheDay).Count() != 0 && dishes.Where(isOrderedDish).Select(isMenuOfTheDay).Single(),
                    FractionalQuantity = (orderItem.qta_Mezza == null ? 1 : orderItem.qta_Mezza).Value,


                    Variations =
                        variationOrderItems
                            .Where(variationOrderItem => variationOrderItem.idVariazione.Equals(orderItem.Riga))
                            .Select(variationOrderItem =>
                            {
                                var variation = new OrderItemCompositionVariation();

                                // variationId is local to this call, so numbering restarts at 1
                                // for each composition entry.
                                variation.Id = ++variationId;
                                variation.Code = variationOrderItem.codiceRiga;
                                variation.Description = variationOrderItem.Descrizione;
                                variation.VariationId = variationOrderItem.idArticolo;
                                variation.Timestamp = variationOrderItem.Ora;
                                variation.Vat = variationOrderItem.aIva.GetValueOrDefault();
                                variation.MenuId = variationOrderItem.idListino;
                                variation.Price = variationOrderItem.prezzo.GetValueOrDefault();
                                // A TipoVariazione of 1 or null reads as an addition.
                                // GetOrderItems writes 1 for additions and -1 otherwise, so any
                                // other value reads as not an addition.
                                variation.IsAddition = (1 == variationOrderItem.TipoVariazione) || (variationOrderItem.TipoVariazione == null);

                                return variation;
                            })
                            .ToList()
                };
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }
            return output;
        }

        /// <summary>
        /// Returns -1 when cat is null, when no category has that id, or when more than one does;
        /// in the last two cases Single() throws and the catch returns -1. Otherwise it returns the
        /// category group, which is null when the matching category has a null group.
        /// </summary>
        private int? GetCatGroup(int? cat, IList<DataAccess.Model.MenuCategory> categories)
        {
            try
            {
                return cat == null ? -1 : categories.Where(c => c.idCategoria == cat).Select(c => c.idGruppoCategoria).Single();
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Counterpart for temporary rows, with no menu lookup. CategoryGroupId and RepresentMenu
        /// are left at their defaults, and ConcorreAPrezzo is always 1. Variations are matched and
        /// numbered the same way as in the stored-row overload.
        /// </summary>
        private OrderItemComposition GetOrderItem(DataAccess.Model.TemporaryOrderItem orderItem, IEnumerable<DataAccess.Model.TemporaryOrderItem> variationOrderItems)
        {
            var variationId = 0;

                return new OrderItemComposition
                {
                CategoryId = orderItem.cat,
                    DishId = orderItem.idArticolo,
                    Description = orderItem.Descrizione,
                    Timestamp = orderItem.Ora,
                    Vat = orderItem.aIva.GetValueOrDefault(),
                    Price = orderItem.prezzo.GetValueOrDefault(),
                    MenuId = orderItem.idListino,
                    Code = orderItem.codiceRiga,
                    ConcorreAPrezzo = 1,
                    FractionalQuantity = (orderItem.qta_Mezza == null ? 1 : orderItem.qta_Mezza).Value,

                    Variations =
                        variationOrderItems
                            .Where(variationOrderItem => variationOrderItem.idVariazione.Equals(orderItem.Riga))
                            .Select(variationOrderItem =>
                            {
                                var variation = new OrderItemCompositionVariation();

                                variation.Id = ++variationId;
                                variation.Code = variationOrderItem.codiceRiga;
                                variation.Description = variationOrderItem.Descrizione;
                                variation.VariationId = variationOrderItem.idArticolo;
                                variation.Timestamp = variationOrderItem.Ora;
                                variation.Vat = variationOrderItem.aIva.GetValueOrDefault();
                                variation.MenuId = variationOrderItem.idListino;
                                variation.Price = variationOrderItem.prezzo.GetValueOrDefault();
                                variation.IsAddition = (1 == variationOrderItem.TipoVariazione) || (variationOrderItem.TipoVariazione == null);

                                return variation;
                            })
                            .ToList()
                };
        }

        /// <summary>
        /// Flattens an Order into stored rows. Each composition entry of each item becomes one row
        /// with the next Riga, followed by one row per variation that points back to it through
        /// idVariazione. Ordinamento grows by 1000 per composition entry and by 1 per variation. So
        /// an item with entries c1 (two variations) and c2 (none) yields Riga 1, 2, 3, 4 with
        /// Ordinamento 1000, 1001, 1002, 2000, and idVariazione 1 on rows 2 and 3.
        /// </summary>
        private List<DataAccess.Model.OrderItem> GetOrderItems(Order order, int? orderId, int? orderNumber, Guid? chiaveSessioneOperazioniTavolo, DeliveryType? deliveryType, int? roomId, Func<int> orderItemIdGenerator)
        {
            var orderItems = new List<DataAccess.Model.OrderItem>();
            // Read once, so every row marked ToPrint in a call gets the same Ora.
            var now = DateTime.Now;
            var customer = order.Customer;
            var row = 0;
            var ordering = 0;

            order.Items.ForEach(item =>
            {
                item.Composition.ForEach(compositionItem =>
                {
                    // The generator is called once per row, composition and variation alike, so
                    // its ids follow the row order.
                    var id = orderItemIdGenerator();
                    // Kept so each variation row of this entry can set idVariazione to it. The row
                    // stores TableId or -1 and sets Stampa 0 when the item is still to print. It
                    // takes the current time as Ora only for such items, and fills the customer
                    // fields only when the order has a customer.
                    var compositionRow = ++row;
                    // Ordinamento values of two entries stay distinct as long as an entry has
                    // fewer than 1000 variations.
                    ordering += 1000;

                    // insert composition order item
                    orderItems.Add(new DataAccess.Model.OrderItem
                    {
                        id = id,
                        idComanda = orderId,
                        idTavolo = order.TableId ?? -1,
                        idSala = roomId,
                        Riga = compositionRow,
                        idTipoComanda = order.Type,
                        numeroComanda = orderNumber,
                        idArticolo = compositionItem.DishId,
                        cat = compositionItem.CategoryId,
                        aIva = compositionItem.Vat,
                        bloccata = item.BlockFiscalDocumentEmission,
                        codiceRiga = compositionItem.Code,
                        Descrizione = compositionItem.Description,
                        Eliminato = item.IsDeleted,
                        Modificato = item.IsModified,
                        nonFiscale = false,
                        qta = item.Quantity,
                        prezzo = compositionItem.Price,
                        idListino = compositionItem.MenuId,
                        turno = item.Turn,
                        Ora = item.ToPrint ? now : compositionItem.Timestamp,
                        variazione = false,
                        idVariazione = 0,
                        Ordinamento = ordering,
                        isOmaggio = 0,
                        Stampa = item.ToPrint ? 0 : 1,
                        rigaStampabile = item.IsPrintable,
                        StampataAlmenoUnaVolta = item.IsPrinted,
                        idUtente = item.UserId,
                        segnalazione = item.IsSignalled,
                        menuFisso = false,
                        qtaPreModifica = item.PrechangeQuantity,
                        descrizionePreModifica = item.PrechangeDescription,
                        turnoPreModifica = item.PrechangeTurn,
                        idClienteAsporto = customer?.CustomerId,
                        clienteAsporto = customer == null ? null : customer.FullName,
                        indirizzoAsporto = customer == null ? null : customer.Address,
                        telefonoAsporto = customer == null ? null : customer.Phone,
                        oraConsegna = order.DeliveryDate,
                        tipoConsegna = deliveryType.HasValue ? (int?)deliveryType : null,
                        chiaveSessioneOperazioniTavolo = chiaveSessioneOperazioniTavolo.HasValue ? chiaveSessioneOperazioniTavolo.ToString() : null,
                        idMenuDelGiorno = item.MenuOfTheDayId
                    });


                    // insert variation order items
                    var addedVariations = 0;
                    // Variation rows take quantity, turn, print and delete flags from their item,
                    // but are never blocked or signalled. They carry no pre-change quantity,
                    // pre-change description or menu-of-the-day id, and TipoVariazione is 1 for
                    // additions and -1 otherwise.
                    compositionItem.Variations.ForEach(variation =>
                    {
                        orderItems.Add(new DataAccess.Model.OrderItem
                        {
                            id = orderItemIdGenerator(),
                            idComanda = orderId,
                            idTavolo = order.TableId ?? -1,
                            idSala = roomId,
                            Riga = ++row,
                            idTipoComanda = order.Type,
                            numeroComanda = orderNumber,
                            idArticolo = variation.VariationId,
                            cat = null,
                            aIva = variation.Vat,
                            bloccata = false,
                            codiceRiga = variation.Code,
                            Descrizione = variation.Description,
                            Eliminato = item.IsDeleted,
                            Modificato = item.IsModified,
                            nonFiscale = false,
                            qta = item.Quantity,
                            prezzo = variation.Price,
                            idListino = variation.MenuId,
                            turno = item.Turn,
                            Ora = item.ToPrint ? now : variation.Timestamp,
                            variazione = true,
                            idVariazione = compositionRow,
                            TipoVariazione = variation.IsAddition ? 1 : -1,
                            Ordinamento = ordering + (++addedVariations),
                            isOmaggio = 0,
                            Stampa = item.ToPrint ? 0 : 1,
                            rigaStampabile = item.IsPrintable,
                            StampataAlmenoUnaVolta = item.IsPrinted,
                            idUtente = item.UserId,
                            segnalazione = false,
                            menuFisso = false,
                            turnoPreModifica = item.PrechangeTurn,
                            idClienteAsporto = customer?.CustomerId,
                            clienteAsporto = customer == null ? null : customer.FullName,
                            indirizzoAsporto = customer == null ? null : customer.Address,
                            telefonoAsporto = customer == null ? null : customer.Phone,
                            oraConsegna = order.DeliveryDate,
                            tipoConsegna = deliveryType.HasValue ? (int?)deliveryType : null,
                            chiaveSessioneOperazioniTavolo = chiaveSessioneOperazioniTavolo.HasValue ? chiaveSessioneOperazioniTavolo.ToString() : null
                        });
                    });
                });
            });

            return orderItems;
        }

        /// <summary>
        /// Same row layout and numbering as GetOrderItems, for the temporary tables. Table and room
        /// come straight from the order (no -1 default), and there is no order number. The deleted,
        /// modified, blocked and printed flags are always false, and the customer and delivery
        /// fields are null.
        /// </summary>
        private List<DataAccess.Model.TemporaryOrderItem> GetTemporaryOrderItems(Order order, int? orderId, Func<int> orderItemIdGenerator)
        {
            var orderItems = new List<DataAccess.Model.TemporaryOrderItem>();
            var row = 0;
            var ordering = 0;
            var now = DateTime.Now;

            order.Items.ForEach(item =>
            {
                item.Composition.ForEach(compositionItem =>
                {
                    var id = orderItemIdGenerator();
                    var compositionRow = ++row;
                    // Ordinamento steps by 1000 per entry and by 1 per variation, as in
                    // GetOrderItems.
                    ordering += 1000;

                    // insert composition order item
                    orderItems.Add(new DataAccess.Model.TemporaryOrderItem
                    {
                        id = id,
                        idComanda = orderId,
                        idTavolo = order.TableId,
                        idSala = order.RoomId,
                        Riga = compositionRow,
                        idTipoComanda = order.Type,
                        numeroComanda = null,
                        idArticolo = compositionItem.DishId,
                        cat = compositionItem.CategoryId,
                        aIva = compositionItem.Vat,
                        bloccata = false,
                        codiceRiga = compositionItem.Code,
                        Descrizione = compositionItem.Description,
                        Eliminato = false,
                        Modificato = false,
                        nonFiscale = false,
                        qta = item.Quantity,
                        prezzo = compositionItem.Price,
                        idListino = compositionItem.MenuId,
                        turno = item.Turn,
                        Ora = item.ToPrint ? now : compositionItem.Timestamp,
                        variazione = false,
                        idVariazione = 0,
                        Ordinamento = ordering,
                        isOmaggio = 0,
                        Stampa = item.ToPrint ? 0 : 1,
                        rigaStampabile = item.IsPrintable,
                        StampataAlmenoUnaVolta = false,
                        idUtente = item.UserId,
                        segnalazione = false,
                        menuFisso = false,
                        qtaPreModifica = item.PrechangeQuantity,
                        descrizionePreModifica = item.PrechangeDescription,
                        turnoPreModifica = item.PrechangeTurn,
                        idClienteAsporto = null,
                        clienteAsporto = null,
                        indirizzoAsporto = null,
                        telefonoAsporto = null,
                        oraConsegna = null,
                        tipoConsegna = null,
                        idMenuDelGiorno = item.MenuOfTheDayId
                    });


                    // insert variation order items
                    var addedVariations = 0;
                    // Each variation row points back to its entry's Riga through idVariazione,
                    // which is how the temporary readers reattach it.
                    compositionItem.Variations.ForEach(variation =>
                    {
                        orderItems.Add(new DataAccess.Model.TemporaryOrderItem
                        {
                            id = orderItemIdGenerator(),
                            idComanda = orderId,
                            idTavolo = order.TableId,
                            idSala = order.RoomId,
                            Riga = ++row,
                            idTipoComanda = order.Type,
                            numeroComanda = null,
                            idArticolo = variation.VariationId,
                            cat = null,
                            aIva = variation.Vat,
                            bloccata = false,
                            codiceRiga = variation.Code,
                            Descrizione = variation.Description,
                            Eliminato = false,
                            Modificato = false,
                            nonFiscale = false,
                            qta = item.Quantity,
                            prezzo = variation.Price,
                            idListino = variation.MenuId,
                            turno = item.Turn,
                            Ora = item.ToPrint ? now : variation.Timestamp,
                            variazione = true,
                            idVariazione = compositionRow,
                            TipoVariazione = variation.IsAddition ? 1 : -1,
                            Ordinamento = ordering + (++addedVariations),
                            isOmaggio = 0,
                            Stampa = item.ToPrint ? 0 : 1,
                            rigaStampabile = item.IsPrintable,
                            StampataAlmenoUnaVolta = false,
                            idUtente = item.UserId,
                            segnalazione = false,
                            menuFisso = false,
                            turnoPreModifica = item.PrechangeTurn,
                            idClienteAsporto = null,
                            clienteAsporto = null,
                            indirizzoAsporto = null,
                            telefonoAsporto = null,
                            oraConsegna = null,
                            tipoConsegna = null
                        });
                    });
                });
            });

            return orderItems;
        }

        /// <summary>
        /// Builds the text of the DeleteOrder message from the OrderDeletion resource, passing the
        /// order number, the id, the table description and the room description as arguments 0 to
        /// 3. A null id, or a table or room that is not found, contributes an empty description.
        /// </summary>
        private string GetDeletionMessage(int orderId, int? orderNumber, int? roomId, int? tableId)
        {
            using (var environmentDal = new DataAccess.Environment.EnvironmentDal())
            {
                DataAccess.Model.Table table = null;
                DataAccess.Model.Room room = null;

                if (tableId != null)
                {
                    table = environmentDal.GetTable((int)tableId);
                }

                if (roomId != null)
                {
                    room = environmentDal.GetRoom((int)roomId);
                }

                return string.Format(CalviLor.Service.Resources.StringResource.OrderDeletion,
                    orderNumber,
                    orderId,
                    (table != null ? table.descrizioneTavolo : string.Empty),
                    (room != null ? room.descrizioneSala : string.Empty)
                );
            }
        }
    }
}
