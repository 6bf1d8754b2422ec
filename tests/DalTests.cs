/*
 * Tests the data access classes against the database that the hosted application uses. Each test
 * seeds rows with fixed ids through WebApplication.Execute, then calls the data access classes,
 * either alone or inside a TransactionScope in the same order as the matching service method. It
 * checks the result through the classes' own reads or through direct SQL. The "Web" collection
 * makes these tests run one at a time with the other tests in that collection, so writes to shared
 * tables such as PIZ_tabTavoli or PIZ_Messaggi never interleave. The id ranges keep each test's
 * rows apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using CalviLor.DataAccess.Captcha;
using CalviLor.DataAccess.Customer;
using CalviLor.DataAccess.Delivery;
using CalviLor.DataAccess.Environment;
using CalviLor.DataAccess.Menu;
using CalviLor.DataAccess.Message;
using CalviLor.DataAccess.Model;
using CalviLor.DataAccess.Order;
using CalviLor.DataAccess.Production;
using CalviLor.DataAccess.User;
using Xunit;

namespace CalviLor.Tests
{
    /// <summary>
    /// The DAL classes on the stand-in database, used as the services use them (inside a
    /// TransactionScope where the service opens one). Each test seeds its own rows, ids from 1200 up.
    /// </summary>
    [Collection("Web")]
    public class DalTests
    {
        private static T Read<T>(string statement, params object[] values)
        {
            return (T)Convert.ChangeType(WebApplication.Scalar(statement, values), typeof(T));
        }

        /// <summary>
        /// Seeds one visible and one hidden category, a dish in each, a normal and a free-text
        /// variation, and two menu headers of different print types. Each header has one detail
        /// row. A validation rule is attached to the menu of the day.
        /// </summary>
        [Fact]
        public void MenuDalReadsVisibleCategoriesDishesVariationsAndMenusOfTheDay()
        {
            WebApplication.Execute("INSERT INTO PIZ_tabCategorie (idCategoria, nomeCategoria, visibilePDA, idGruppoCategoria) VALUES (1201, 'Primi', 1, 3), (1202, 'Nascosta', 0, 3)");
            WebApplication.Execute("INSERT INTO PIZ_tabPietanze (idPietanza, idCategoria, Descrizione, visibilePDA) VALUES (1203, 1201, 'Lasagne', 1), (1204, 1202, 'Segreta', 1)");
            WebApplication.Execute("INSERT INTO MenuVariationCategory (idTipoVariazione, Descrizione) VALUES (1205, 'Aggiunte')");
            WebApplication.Execute("INSERT INTO MenuVariationCategoryBinding (idCategoria, idTipoVariazione) VALUES (1201, 1205)");
            WebApplication.Execute("INSERT INTO PIZ_tabVariazioni (idVariazione, idTipoVariazione, Descrizione, visibilePDA, isDescrizioneLibera) VALUES (1206, 1205, 'Panna', 1, 0), (1207, 1205, 'Nota', 1, 1)");
            WebApplication.Execute("INSERT INTO PIZ_tabTestateStampaMenu (idTestata, descrizione, idTipoMenu, attivo) VALUES (1208, 'Pranzo', @p0, 1), (1209, 'Pagina', @p1, 1)",
                (int)Util.Words.PrintMenuType.MenuOfTheDay, (int)Util.Words.PrintMenuType.DishesPages);
            WebApplication.Execute("INSERT INTO PIZ_tabDettaglioStampaMenu (id, idTestata, idPietanza, ordine, prezzo) VALUES (1210, 1208, 1203, 1, '9'), (1211, 1209, 1203, 1, '8')");
            WebApplication.Execute("INSERT INTO RegolaValidazioneMenu (id, idTestataMenu, idGruppoCategoria, Quantita) VALUES (1212, 1208, 3, 2)");

            using (var dal = new MenuDal())
            {
                // Category 1202 has visibilePDA 0, so it must not appear even though it is seeded.
                Assert.Contains(dal.GetCategories(), category => category.idCategoria == 1201);
                Assert.DoesNotContain(dal.GetCategories(), category => category.idCategoria == 1202);
                Assert.Equal("Lasagne", dal.GetDishes().Single(dish => dish.idCategoria == 1201).Descrizione);
                // Dish 1204 is itself visible but sits in the hidden category 1202, so it must be
                // filtered out through its category.
                Assert.DoesNotContain(dal.GetDishes(), dish => dish.idPietanza == 1204);
                // Both variations are visible, but only 1206 comes back here; 1207 is the
                // free-text one (isDescrizioneLibera 1) and is expected only from
                // GetNotaLiberaVariationId.
                Assert.Equal(new[] { 1206 }, dal.GetVariations().Where(variation => variation.idTipoVariazione == 1205).Select(variation => variation.idVariazione));
                Assert.Equal(1207, dal.GetNotaLiberaVariationId());
                Assert.Equal("Aggiunte", dal.GetVariationCategories().Single(category => category.idTipoVariazione == 1205).Descrizione);
                Assert.Contains(dal.GetCategoryVariationBindings(), binding => binding.idCategoria == 1201 && binding.idTipoVariazione == 1205);
                // Each menu comes back as a pair of header and detail rows. Header 1208 was seeded
                // with the menu-of-the-day type and owns only detail 1210, priced '9'.
                var menuOfTheDay = dal.GetMenusOfTheDay().Single(menu => menu.Item1.idTestata == 1208);
                Assert.Equal("9", menuOfTheDay.Item2.Single().prezzo);
                // Header 1209 has the dishes-pages type, so it appears among the pages with its
                // own detail 1211, not with 1210.
                Assert.Equal(1211, dal.GetDishesPages().Single(page => page.Item1.idTestata == 1209).Item2.Single().id);
                // The rule seeded for header 1208 must come back with its quantity of 2.
                Assert.Equal(2, dal.GetRegoleValidazioneMenuDelGiorno().Single(rule => rule.id == 1212).Quantita);
            }
        }

        /// <summary>
        /// Seeds a booked table with two bookings. The one inserted second, 1223, is due sooner
        /// (one hour from now against three), so "next" must be chosen by time and not by insertion
        /// order.
        /// </summary>
        [Fact]
        public void EnvironmentDalLocksTablesAndDeletesTheBookingWithTheStatusInOneScope()
        {
            WebApplication.Execute("INSERT INTO PIZ_tabSale (idSala, descrizioneSala) VALUES (1221, 'Sala DAL')");
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, descrizioneTavolo, stato, onWorking, hasPreordine) VALUES (1222, 1221, 'DAL1222', @p0, 0, 0)", (int)TableStatusType.Booked);
            WebApplication.Execute("INSERT INTO TableBooking (idPrenotazione, idTavolo, dataNotifica, nominativo) VALUES (1224, 1222, @p0, 'Gialli'), (1223, 1222, @p1, 'Bianchi')", DateTime.Now.AddHours(3), DateTime.Now.AddHours(1));

            using (var dal = new EnvironmentDal())
            {
                // Outside any scope this write commits at once, which the onWorking read below the
                // using block confirms.
                dal.UpdateTableLock(1222, true);
                // The status tuple is keyed by table id and holds stato, onWorking and
                // hasPreordine. After the lock it reads (Booked, true, false).
                Assert.Equal(Tuple.Create((int?)TableStatusType.Booked, true, false), dal.GetTablesStatus(1221)[1222]);
                Assert.Equal(1222, dal.GetTable("DAL1222").idTavolo);
                Assert.Equal("Sala DAL", dal.GetRoom(1221).descrizioneSala);
                Assert.Equal("Bianchi", dal.GetNextBooking(1222).nominativo);
            }
            Assert.True(Read<bool>("SELECT onWorking FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1222));

            // A scope left without Complete writes nothing.
            using (new TransactionScope())
            using (var dal = new EnvironmentDal())
                dal.UpdateTableStatus(1222, (int)TableStatusType.Busy);
            // The Busy update above was made in a scope disposed without Complete, so the stored
            // status must still be Booked.
            Assert.Equal((int)TableStatusType.Booked, Read<int>("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1222));

            // As EnvironmentService.DeleteBooking does.
            using (var scope = new TransactionScope())
            {
                using (IEnvironmentDal dal = new EnvironmentDal())
                {
                    // The status is read inside the scope before it is changed, in the same
                    // sequence the service uses. Free and the deletion of 1223 then commit
                    // together through Complete.
                    Assert.Equal((int)TableStatusType.Booked, dal.GetTableStatus(1222));
                    dal.UpdateTableStatus(1222, (int)TableStatusType.Free);
                    dal.DeleteBooking(1223);
                }
                scope.Complete();
            }
            Assert.Equal((int)TableStatusType.Free, Read<int>("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1222));
            // Only booking 1223 is checked as gone; 1224 was not asked to be deleted.
            Assert.Equal(0, Read<int>("SELECT COUNT(*) FROM TableBooking WHERE idPrenotazione = @p0", 1223));
        }

        /// <summary>
        /// Creates a new order for a free table in one scope: two items, the table set to Busy with
        /// an opening time, and a print message. Each part is then checked after commit. Deleting
        /// the items afterwards leaves the table and the message as they were.
        /// </summary>
        [Fact]
        public void OrderDalInsertsAnOrderWithTheTableStatusAndPrintMessageInOneScopeAndDeletesIt()
        {
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, stato, hasPreordine) VALUES (1241, 1240, @p0, 0)", (int)TableStatusType.Free);
            int orderId, number, messageId;

            // As OrderService.InsertAndPrintOrder does for a new order.
            using (var scope = new TransactionScope())
            {
                using (var orderDal = new OrderDal())
                {
                    // No order exists yet for room 1240 and table 1241, so the order-data lookup
                    // must give null before anything is inserted.
                    Assert.Null(orderDal.GetOrderData(1240, 1241));
                    orderId = orderDal.GetNewOrderId();
                    // The new order id and the order number are both taken inside the scope and
                    // reused on every item and on the message.
                    number = orderDal.GetNewOrderNumber();
                    // Clears any items already on the table before inserting, as the service does
                    // for a new order.
                    orderDal.Delete(1241);
                    // Projects the two names into rows 1 and 2, with Ordinamento 1000 and 2000.
                    // Each item draws its own id from GetNewItemId while the list is built.
                    orderDal.Insert(new[] { "Pasta", "Vino" }.Select((name, row) => new OrderItem
                    {
                        id = orderDal.GetNewItemId(), idComanda = orderId, idTavolo = 1241, idSala = 1240, Riga = row + 1, numeroComanda = number,
                        Descrizione = name, qta = 1, prezzo = 8, Ordinamento = (row + 1) * 1000, idUtente = 1242, bloccata = false
                    }).ToList());
                }
                using (var environmentDal = new EnvironmentDal())
                {
                    environmentDal.UpdateTableStatus(1241, (int)TableStatusType.Busy);
                    environmentDal.UpdateTableOpeningTimestamp(1241, DateTime.Today);
                }
                using (var messageDal = new MessageDal())
                    messageId = messageDal.Insert(MessageType.PrintOrder, orderId, 1240, 1241, 1242, string.Empty, true);
                scope.Complete();
            }

            using (var orderDal = new OrderDal())
            {
                // Items come back in inserted order, so the sequence comparison also checks the
                // row ordering.
                Assert.Equal(new[] { "Pasta", "Vino" }, orderDal.GetOrder(1241).Select(item => item.Descrizione));
                Assert.Equal(Tuple.Create((int?)orderId, (int?)number), orderDal.GetOrderData(1240, 1241));
                // The same order data can be looked up both ways: from room and table to order id
                // and number, and from order id to room, table and number.
                Assert.Equal(Tuple.Create((int?)1240, (int?)1241, (int?)number), orderDal.GetOrderData(orderId));
                Assert.Equal("OK", orderDal.isComandaOkPerStampa(orderId));
                // Delete takes the table id and removes only the items. The status, opening time
                // and message checked below survive it.
                orderDal.Delete(1241);
                Assert.Empty(orderDal.GetOrder(1241));
            }
            Assert.Equal((int)TableStatusType.Busy, Read<int>("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1241));
            Assert.Equal(DateTime.Today, Read<DateTime>("SELECT tempoApertura FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1241));
            Assert.Equal(orderId, Read<int>("SELECT idComanda FROM PIZ_Messaggi WHERE id = @p0 AND tipoMessaggio = 'STAMPACONF' AND StampaCompleta = 1", messageId));
        }

        /// <summary>
        /// Inserts a temporary item and raises the table's preorder flag in one committed scope. It
        /// then deletes the table's temporary items and clears the flag in a second scope, and
        /// checks the database after each.
        /// </summary>
        [Fact]
        public void OrderDalInsertsAndDeletesTemporaryOrdersWithThePreorderFlagInOneScope()
        {
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, stato, hasPreordine) VALUES (1261, 1260, 1, 0)");
            int orderId;

            // As OrderService.InsertTemporaryOrder does.
            using (var scope = new TransactionScope())
            {
                using (var orderDal = new OrderDal())
                {
                    // Temporary orders draw ids from their own generators, separate from those
                    // used for real orders.
                    orderId = orderDal.GetNewTemporaryOrderId();
                    orderDal.Insert(new List<TemporaryOrderItem> { new TemporaryOrderItem { id = orderDal.GetNewTemporaryItemId(), idComanda = orderId, idTavolo = 1261, idSala = 1260, Riga = 1, Descrizione = "Tiramisu", idUtente = 1262 } });
                    using (var environmentDal = new EnvironmentDal())
                        environmentDal.UpdateTablePreorderStatus(1261, true);
                    scope.Complete();
                }
            }
            using (var orderDal = new OrderDal())
            {
                // GetTemporaryOrder is queried with the user id 1262, GetTemporaryOrderByTable
                // with the table id 1261.
                Assert.Equal("Tiramisu", orderDal.GetTemporaryOrder(1262).Single().Descrizione);
                Assert.Equal(orderId, orderDal.GetTemporaryOrderByTable(1261).Single().idComanda);
            }
            Assert.True(Read<bool>("SELECT hasPreordine FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1261));

            // As OrderService.DeleteTemporaryOrdersByTable does.
            using (var orderDal = new OrderDal())
            {
                // Here the OrderDal is created before the scope opens, the same order of steps as
                // the service's deletion.
                using (var scope = new TransactionScope())
                {
                    orderDal.DeleteTemporaryByTable(1261);
                    using (var environmentDal = new EnvironmentDal())
                        environmentDal.UpdateTablePreorderStatus(1261, false);
                    scope.Complete();
                }
            }
            Assert.Equal(0, Read<int>("SELECT COUNT(*) FROM TemporaryOrderItem WHERE idTavolo = @p0", 1261));
            Assert.False(Read<bool>("SELECT hasPreordine FROM PIZ_tabTavoli WHERE idTavolo = @p0", 1261));
        }

        /// <summary>
        /// Inserts a deletion message and a document message in one scope, marks the deletion as
        /// read by SQL, then checks existence, content, read state and the type codes stored for
        /// each.
        /// </summary>
        [Fact]
        public void MessageDalInsertsPrintMessagesAndAnswersExistenceContentAndReading()
        {
            int deletion, document;
            using (var scope = new TransactionScope())
            {
                using (var dal = new MessageDal())
                {
                    // False is passed for the last argument; the message text is what GetContent
                    // must return unchanged.
                    deletion = dal.Insert(MessageType.DeleteOrder, 1281, 1280, 1282, 1283, "Comanda 1281 eliminata", false);
                    document = dal.Insert(DocumentType.FinalResume, 1281, 1280, 1282, 1283);
                }
                scope.Complete();
            }
            // The read flag is set directly in the table, so IsRead is tested against a row the
            // message class did not write itself.
            WebApplication.Execute("UPDATE PIZ_Messaggi SET MessaggioLetto = 'S' WHERE id = @p0", deletion);

            using (var dal = new MessageDal())
            {
                Assert.True(dal.Exist(document));
                // An id that no row has, -1, must give false rather than an error.
                Assert.False(dal.Exist(-1));
                Assert.Equal("Comanda 1281 eliminata", dal.GetContent(deletion));
                Assert.True(dal.IsRead(deletion));
                Assert.False(dal.IsRead(document));
            }
            Assert.Equal("N_ECOMANDA", Read<string>("SELECT tipoMessaggio FROM PIZ_Messaggi WHERE id = @p0", deletion));
            Assert.Equal("1", Read<string>("SELECT Messaggio1 FROM PIZ_Messaggi WHERE id = @p0 AND tipoMessaggio = 'CREADOC'", document));
        }

        /// <summary>
        /// Seeds two users in group 1300, one with isWeb 1. The group enables operation 1303 and
        /// disables 1304, so both flag values are exercised.
        /// </summary>
        [Fact]
        public void UserDalFindsUsersByNamePasswordAndTokenAndReadsTheirPermissions()
        {
            WebApplication.Execute("INSERT INTO tabUtenti (IDUtente, Nome, Pwd, Gruppo, isWeb) VALUES (1301, 'dal.luca', 'Segreta', 1300, 0), (1302, 'dal.web', 'pw', 1300, 1)");
            WebApplication.Execute("INSERT INTO UserOperation (CodiceOP) VALUES (1303), (1304)");
            WebApplication.Execute("INSERT INTO [Authorization] (IDGruppo, CodiceOperazione, Abilita) VALUES (1300, 1303, 1), (1300, 1304, 0)");
            try
            {
                using (var dal = new UserDal())
                {
                    Assert.Equal(1301, dal.GetUser("dal.luca", "Segreta").IDUtente);
                    // The password differs only in case and must not match.
                    Assert.Null(dal.GetUser("dal.luca", "segreta"));
                    Assert.Equal(1301, dal.GetNonWebUser("dal.luca", "Segreta").IDUtente);
                    // The user with isWeb 1 is excluded from the non-web lookup even with the
                    // right password.
                    Assert.Null(dal.GetNonWebUser("dal.web", "pw"));
                    Assert.Equal(1302, dal.GetUserByToken("dal.web").IDUtente);
                    Assert.Equal(1300, dal.GetUser("dal.web").Gruppo);
                    Assert.Equal("dal.luca", dal.GetUsername(1301));
                    Assert.Contains(dal.GetUsers(true), user => user.Nome == "dal.web");
                    // Permissions come from the user's group. They are sorted by operation code so
                    // the comparison does not depend on query order, and each is rendered as "code
                    // flag".
                    Assert.Equal(new[] { "1303 True", "1304 False" }, dal.GetAuthorizationFor(1301).OrderBy(permission => permission.OperationCode).Select(permission => permission.OperationCode + " " + permission.Authorized));
                }
            }
            finally
            {
                // ServiceTests expects only its own users in the user lists.
                WebApplication.Execute("DELETE FROM tabUtenti WHERE IDUtente IN (@p0, @p1)", 1301, 1302);
            }
        }

        /// <summary>
        /// Inserts a customer, binds it to user 1321, and reads it back through that user id, not
        /// through the customer id.
        /// </summary>
        [Fact]
        public void CustomerDalInsertsACustomerAndGetsItThroughItsUser()
        {
            using (var dal = new CustomerDal())
            {
                var customer = dal.Insert("Verdi Anna", "Via Po 9", "10100", "Torino", "TO", "IT", 1320, "011", "333", "anna@example.org", 1, 2);
                dal.InsertCustomerUserBinding(customer.IdCLiente, 1321);
                var read = dal.Get(1321);

                Assert.Equal(customer.IdCLiente, read.IdCLiente);
                Assert.Equal("Verdi Anna", read.RagioneSociale1);
                Assert.Equal("Torino", read.Paese);
                Assert.Equal(1320, read.idZona);
                // The address is checked with SQL because it is not among the properties read back
                // above.
                Assert.Equal("Via Po 9", Read<string>("SELECT Indirizzo FROM tabClienti WHERE IdCLiente = @p0", customer.IdCLiente));
            }
        }

        /// <summary>
        /// Follows a home delivery from the customer's user to its zone, from the zone to its room,
        /// then through an order, a delivery header and a delivery fee in one scope.
        /// </summary>
        [Fact]
        public void DeliveryDalInsertsTheDeliveryAndItsFeeWithTheOrderInOneScope()
        {
            // Zone 1341 belongs to room 1340; the customer 1342 is in that zone and is bound to
            // user 1343, which is the starting point of the lookup.
            WebApplication.Execute("INSERT INTO PIZ_tabZone (idZona, idSala) VALUES (1341, 1340)");
            WebApplication.Execute("INSERT INTO tabClienti (IdCLiente, RagioneSociale1, idZona) VALUES (1342, 'Neri', 1341)");
            WebApplication.Execute("INSERT INTO PIZ_tabClientiUtenti (idCliente, idUtente) VALUES (1342, 1343)");
            WebApplication.Execute("INSERT INTO Piz_tabPony (idPony, nome, durataConsegna, stato) VALUES (1344, 'Pony', 25, 0)");
            // The dish flagged isSpesaTrasporto is seeded so the fee insert has a transport dish
            // to use.
            WebApplication.Execute("INSERT INTO PIZ_tabPietanze (idPietanza, Descrizione, isSpesaTrasporto) VALUES (1345, 'Trasporto', 1)");
            var time = DateTime.Today.AddHours(20);
            int orderId;
            int? roomId;
            Piz_tabPony pony;

            // As OrderService.InsertDelivery does for a home delivery.
            using (var scope = new TransactionScope())
            {
                using (var orderDal = new OrderDal())
                {
                    int? zoneId;
                    using (var customerDal = new CustomerDal())
                        zoneId = customerDal.Get(1343).idZona;
                    using (var environment = new EnvironmentDal())
                        roomId = environment.GetRoomIdBy(zoneId.Value);
                    orderId = orderDal.GetNewOrderId();
                    int number = orderDal.GetNewOrderNumber();
                    // A delivery order uses table -1 and the room found from the zone; this item
                    // takes row 1, so the fee lands on row 2.
                    orderDal.Insert(new List<OrderItem> { new OrderItem { id = orderDal.GetNewItemId(), idComanda = orderId, idTavolo = -1, idSala = roomId, Riga = 1, numeroComanda = number, Descrizione = "Pizza", qta = 2, prezzo = 7 } });
                    using (var deliveryDal = new DeliveryDal())
                    {
                        pony = deliveryDal.GetDefaultPony();
                        deliveryDal.Insert(orderId, 1, 1342, "Neri", time, zoneId, pony);
                        deliveryDal.InsertDeliveryFee(1, 1, orderId, number, 3.5, 1342, "Neri", time, "Via Dora 1", "011", string.Empty, roomId, null, 1, 1343);
                    }
                    scope.Complete();
                }
            }

            Assert.Equal(1340, roomId);
            // The header must carry the default courier, the customer's zone and name, and the
            // delivery time passed in.
            Assert.Equal(pony.idPony, Read<long>("SELECT idPony FROM PIZ_tabTestateComande WHERE idComanda = @p0 AND idZona = 1341 AND ragioneSociale = 'Neri'", orderId));
            Assert.Equal(time, Read<DateTime>("SELECT oraConsegna FROM PIZ_tabTestateComande WHERE idComanda = @p0", orderId));
            // The fee of 3.5 is stored as an order item on row 2, tagged with the customer id.
            Assert.Equal(3.5, Read<double>("SELECT prezzo FROM OrderItem WHERE idComanda = @p0 AND Riga = 2 AND idClienteAsporto = 1342", orderId));

            // A courier's hour or more is kept as a time on the base date too.
            using (var deliveryDal = new DeliveryDal())
                deliveryDal.Insert(1346, 1, 1342, "Neri", time, 1341, new Piz_tabPony { idPony = 1344, durataConsegna = 75 });
            // A 75-minute delivery is stored as the time 1:15 on the 1899-12-30 date, as the check
            // on durataConsegna shows.
            Assert.Equal(new DateTime(1899, 12, 30, 1, 15, 0), Read<DateTime>("SELECT durataConsegna FROM PIZ_tabTestateComande WHERE idComanda = 1346"));
        }

        /// <summary>
        /// Runs one captcha row through insert, read, update and delete, keyed by a fresh GUID
        /// session so no other row can match.
        /// </summary>
        [Fact]
        public void CaptchaDalInsertsUpdatesAndDeletesTheCodeOfASession()
        {
            string session = Guid.NewGuid().ToString();
            using (var dal = new CaptchaDal())
            {
                dal.Insert(session, "abc");
                var captcha = dal.Get(session);
                Assert.Equal("abc", captcha.validationCode);

                // Update and Delete take the row id read back by Get, not the session.
                dal.Update(captcha.idCaptcha, "xyz");
                Assert.Equal("xyz", Read<string>("SELECT validationCode FROM PIZ_tabCaptcha WHERE sessionId = @p0", session));

                dal.Delete(captcha.idCaptcha);
                // A different fresh session has no row, so Get gives null. The deletion of the
                // real row is checked by the count after the using block.
                Assert.Null(dal.Get(Guid.NewGuid().ToString()));
            }
            Assert.Equal(0, Read<int>("SELECT COUNT(*) FROM PIZ_tabCaptcha WHERE sessionId = @p0", session));
        }

        /// <summary>
        /// Seeds a category made by production centre 1362, a dish in it, and one slot of that
        /// centre with room for 10.
        /// </summary>
        [Fact]
        public void ProductionDalOffersTheSlotsOfTheCentreMakingTheOrderedDishes()
        {
            WebApplication.Execute("INSERT INTO PIZ_tabCategorie (idCategoria, idCentroProduzione) VALUES (1361, 1362)");
            WebApplication.Execute("INSERT INTO PIZ_tabPietanze (idPietanza, idCategoria) VALUES (1363, 1361)");
            // Only slots starting later today are offered.
            WebApplication.Execute("INSERT INTO teldatix.tabFasceOrarie (idFascia, idCentroDiProduzione, oraInizio, oraFine, quantitaMassima) VALUES (1364, 1362, '23:59', '23:59', 10)");

            using (var dal = new ProductionDal())
            {
                // Ordering 3 of the dish brings up the slot of the dish's centre.
                var slot = dal.GetAvailableTimeslotsForOrderProduction(new List<OrdersItemList> { new OrdersItemList { idPietanza = 1363, Quantita = 3 } }, 1365)
                    .Single(range => range.idCentroProduzione == 1362);

                // The slot's 23:59 start is combined with today's date.
                Assert.Equal(DateTime.Today.AddHours(23).AddMinutes(59), slot.StartDate);
                // The slot's capacity of 10 minus the 3 ordered gives 7.
                Assert.Equal(7, slot.RemainingQuantity);
            }
        }
    }
}
