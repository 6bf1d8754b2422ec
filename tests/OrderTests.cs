/*
 * Drives the order, temporary-order, delivery, table, customer and production-slot endpoints as
 * one signed-in web user, and checks both the JSON replies and the rows the calls leave behind.
 * The static constructor seeds the data once. Each test sends its requests through
 * SignInTests.Post or SignInTests.Call and reads rows back with WebApplication.Scalar. Tests that
 * expect a broadcast first bind a UDP listener on loopback port 20000, then read one datagram for
 * each call that should send one. The shared "Web" collection keeps xUnit from running these tests
 * in parallel with the other classes that use the same database.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalviLor.Tests
{
    /// <summary>
    /// The jobs that write, run by a signed-in client against the hosted application (ids from
    /// 960 up), checked on the rows they leave and on the JSON they answer.
    /// </summary>
    [Collection("Web")]
    public class OrderTests
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test signs in afresh. The static
        /// constructor runs before this initializer, so user 972 "cliente" already exists when it
        /// signs in. Calling SignIn also triggers SignInTests' own seeding.
        /// </summary>
        private readonly string[] client = SignInTests.SignIn("cliente", "pw");

        /// <summary>
        /// Tables 962 and 964 start at stato 1, and 963 and 978 start at 10. Dish 968 is the one
        /// flagged isSpesaTrasporto. Customer 973 is linked to user 972 and to zone 969, whose room
        /// is 961, not the tables' room 960.
        /// </summary>
        static OrderTests()
        {
            WebApplication.Execute("INSERT INTO PIZ_tabSale (idSala, descrizioneSala) VALUES (960, 'Giardino'), (961, 'Asporto')");
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, descrizioneTavolo, stato, onWorking, hasPreordine) VALUES (962, 960, 'G1', 1, 0, 0), (963, 960, 'G2', 10, 0, 0), (964, 960, 'G3', 1, 0, 0), (978, 960, 'G4', 10, 0, 0)");
            WebApplication.Execute("INSERT INTO PIZ_tabCategorie (idCategoria, nomeCategoria, visibilePDA, idCentroProduzione) VALUES (965, 'Forno', 1, 966)");
            WebApplication.Execute("INSERT INTO PIZ_tabPietanze (idPietanza, idCategoria, Descrizione, Prezzo1, visibilePDA, isSpesaTrasporto) VALUES (967, 965, 'Diavola', 7, 1, 0), (968, 965, 'Spese di consegna', 2.5, 1, 1)");
            WebApplication.Execute("INSERT INTO PIZ_tabZone (idZona, descrizioneZona, idSala) VALUES (969, 'Centro', 961)");
            WebApplication.Execute("INSERT INTO PIZ_tabIndirizzi (idIndirizzo, indirizzo, Citta, idZona) VALUES (970, 'Via Garibaldi 4', 'Cuneo', 969)");
            WebApplication.Execute("INSERT INTO Piz_tabPony (idPony, nome, durataConsegna, stato) VALUES (971, 'Paolo', 20, 0)");
            WebApplication.Execute("INSERT INTO tabUtenti (IDUtente, Nome, Pwd, Gruppo, isWeb) VALUES (972, 'cliente', 'pw', 1, 1)");
            WebApplication.Execute("INSERT INTO tabClienti (IdCLiente, RagioneSociale1, Indirizzo, idZona) VALUES (973, 'Bianchi', 'Via Garibaldi 4', 969)");
            WebApplication.Execute("INSERT INTO PIZ_tabClientiUtenti (idCliente, idUtente) VALUES (973, 972)");
        }

        /// <summary>
        /// Builds a line of quantity 2 with one composition part in category 965. With the single
        /// variation the callers pass, it is stored as 2 OrderItem rows: the dish and the
        /// variation.
        /// </summary>
        private static object Item(int dish, string description, double price, params object[] variations)
        {
            return new
            {
                Quantity = 2, Turn = 1, ToPrint = true, IsPrintable = true,
                Composition = new[] { new { DishId = (int?)dish, CategoryId = (int?)965, Description = description, Price = price, Variations = variations } }
            };
        }

        /// <summary>
        /// Builds an order of Type 1 for a table of room 960. The defaults make an online FullOrder
        /// with no session key; only the offline test overrides them.
        /// </summary>
        private static object Request(int tableId, string documentType = "FullOrder", bool offline = false, Guid? sessionKey = null)
        {
            return new
            {
                Order = new { RoomId = 960, TableId = tableId, Type = 1, Items = new[] { Item(967, "Diavola", 7, new { VariationId = 974, Description = "+ olive", Price = 1.0, IsAddition = true }) } },
                DocumentType = documentType, IsOffline = offline, ChiaveSessioneOperazioniTavolo = sessionKey
            };
        }

        /// <summary>
        /// Waits at most 5000 ms for one datagram. On timeout Receive throws a SocketException, so
        /// a missing broadcast fails the test instead of hanging it.
        /// </summary>
        private static string Received(UdpClient listener)
        {
            listener.Client.ReceiveTimeout = 5000;
            IPEndPoint from = null;
            return Encoding.ASCII.GetString(listener.Receive(ref from));
        }

        [Fact]
        public void InsertAndPrintOpensTheTableOrderAndDeleteWritesTheDeletionMessage()
        {
            var ticket = SignInTests.Post("/OrderService.svc/insertandprint", client, Request(962));
            Assert.Equal(0, (int)ticket["Status"]);

            Assert.Equal(2, WebApplication.Scalar("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = 962"));
            Assert.NotNull(WebApplication.Scalar("SELECT tempoApertura FROM PIZ_tabTavoli WHERE idTavolo = 962"));
            // Message.Value is the id of the PIZ_Messaggi row that the print wrote. Joining
            // tipoMessaggio and StampaCompleta with '|' checks both columns in one scalar.
            Assert.Equal("STAMPACONF|1", WebApplication.Scalar("SELECT tipoMessaggio || '|' || StampaCompleta FROM PIZ_Messaggi WHERE id = @p0", (int)ticket["Message"]["Value"]));
            var order = SignInTests.Call("/OrderService.svc/get?tableId=962", client)["Message"];
            var composition = order["Items"].Single()["Composition"].Single();
            Assert.Equal(967, (int)composition["DishId"]);
            Assert.Equal("+ olive", (string)composition["Variations"].Single()["Description"]);

            // A second insert on the open table keeps its order id and number and replaces its rows.
            SignInTests.Post("/OrderService.svc/insertandprint", client, Request(962));
            Assert.Equal((int)order["Id"], (int)SignInTests.Call("/OrderService.svc/get?tableId=962", client)["Message"]["Id"]);
            // There are still 2 rows, the dish and its variation, as after the first insert;
            // appending the new rows would have made 4.
            Assert.Equal(2L, Convert.ToInt64(WebApplication.Scalar("SELECT COUNT(*) FROM OrderItem WHERE idTavolo = 962")));

            var deletionResponse = SignInTests.Call("/OrderService.svc/delete?orderId=" + order["Id"], client);
            // The whole reply is passed as the failure message, so a refused delete shows its
            // Error. Deleting the order takes stato from 2 back to 1.
            Assert.True(0 == (int)deletionResponse["Status"], deletionResponse.ToString());
            var deletion = deletionResponse["Message"];
            Assert.Equal(1, WebApplication.Scalar("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = 962"));
            Assert.Contains("G1", (string)WebApplication.Scalar("SELECT testoMessaggio FROM PIZ_Messaggi WHERE id = @p0 AND tipoMessaggio = 'N_ECOMANDA'", (int)deletion["Value"]));
        }

        /// <summary>
        /// The second half's idRigaMaster_Mezza of 1 is the first row's Riga, not its id 980. Its
        /// article 968 is the isSpesaTrasporto dish, yet the half comes back as Margherita, the
        /// description written in the row.
        /// </summary>
        [Fact]
        public void AHalfAndHalfDishComesBackAsOneItemWithItsHalvesAndTheirOwnVariations()
        {
            // As the till writes it: the main half (no master), the second half pointing at it, a variation on the
            // second half, then a dish of its own (master -1), in the order and in the user's temporary order.
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, descrizioneTavolo, stato, onWorking, hasPreordine) VALUES (979, 960, 'G5', 2, 0, 0)");
            const string rows = @"(id, idComanda, idTavolo, idSala, numeroComanda, Riga, idArticolo, Descrizione, qta, qta_Mezza, variazione, idVariazione, idRigaMaster_Mezza, Ordinamento, TipoVariazione, idUtente)
                VALUES (980, 981, 979, 960, 7, 1, 967, 'Diavola', 1, 0.5, 0, 0, NULL, 1000, NULL, 972), (982, 981, 979, 960, 7, 2, 968, 'Margherita', 1, 0.5, 0, 0, 1, 2000, NULL, 972),
                       (983, 981, 979, 960, 7, 3, 974, '- basilico', 1, NULL, 1, 2, NULL, 2001, -1, 972), (984, 981, 979, 960, 7, 4, 967, 'Diavola', 1, NULL, 0, 0, -1, 3000, NULL, 972)";
            WebApplication.Execute("INSERT INTO OrderItem " + rows);
            WebApplication.Execute("INSERT INTO TemporaryOrderItem " + rows);

            foreach (string call in new[] { "get?tableId=979", "gettemporarybytable?tableId=979", "gettemporary?token=cliente" })
            {
                var items = SignInTests.Call("/OrderService.svc/" + call, client)["Message"]["Items"];

                // Four rows make two items. The two halves merge into one item. The variation row,
                // which follows the second half, attaches to that half, and its TipoVariazione of
                // -1 is read as IsAddition false. The row with master -1 stands alone.
                Assert.Equal(2, items.Count());
                Assert.Equal(new[] { "Diavola", "Margherita" }, items[0]["Composition"].Select(half => (string)half["Description"]));
                Assert.Empty(items[0]["Composition"][0]["Variations"]);
                Assert.False((bool)items[0]["Composition"][1]["Variations"].Single()["IsAddition"]);
                Assert.Equal("Diavola", (string)items[1]["Composition"].Single()["Description"]);
            }
        }

        /// <summary>
        /// Table 963 starts at stato 10. Opening an order on it gives 11 and deleting the order
        /// gives 10 again, just as table 962 goes 1, 2, 1.
        /// </summary>
        [Fact]
        public void OrderStatusesMoveBetweenBookedAndBookedAndBusy()
        {
            SignInTests.Post("/OrderService.svc/insertandprint", client, Request(963));
            Assert.Equal(11, WebApplication.Scalar("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = 963"));

            SignInTests.Call("/OrderService.svc/delete?orderId=" + SignInTests.Call("/OrderService.svc/get?tableId=963", client)["Message"]["Id"], client);
            Assert.Equal(10, WebApplication.Scalar("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = 963"));
        }

        /// <summary>
        /// Each insert writes 2 rows under its key, in the order first, second, first. If the third
        /// insert cleared the table, the second key would count 0; if it appended, the first would
        /// count 4. Counts of 2 and 2 show the third insert replaced only its own key's rows. Keys
        /// are compared in Guid.ToString() form.
        /// </summary>
        [Fact]
        public void AnOfflineInsertReplacesOnlyTheRowsOfItsSessionKey()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            SignInTests.Post("/OrderService.svc/insertandprint", client, Request(964, "Order", true, first));
            SignInTests.Post("/OrderService.svc/insertandprint", client, Request(964, "Order", true, second));
            SignInTests.Post("/OrderService.svc/insertandprint", client, Request(964, "Order", true, first));

            Assert.Equal(2L, Convert.ToInt64(WebApplication.Scalar("SELECT COUNT(*) FROM OrderItem WHERE chiaveSessioneOperazioniTavolo = @p0", first.ToString())));
            Assert.Equal(2L, Convert.ToInt64(WebApplication.Scalar("SELECT COUNT(*) FROM OrderItem WHERE chiaveSessioneOperazioniTavolo = @p0", second.ToString())));
        }

        [Fact]
        public void TemporaryOrdersAreSavedFoundByTokenAndTableAndDeletedWithTheirBroadcast()
        {
            // The listener is bound before the first call because a datagram sent to an unbound
            // port is lost. It is disposed at the end so the port is free for the next test.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 20000)))
            {
                // Message is the new temporary order id as a string. The test expects it as the
                // idComanda of the table's TemporaryOrderItem rows.
                string id = (string)SignInTests.Post("/OrderService.svc/inserttemporary", client, Request(962))["Message"];
                Assert.Equal("MODIFIED_TAV_STATE", Received(listener));
                Assert.Equal(true, WebApplication.Scalar("SELECT hasPreordine FROM PIZ_tabTavoli WHERE idTavolo = 962"));
                Assert.Equal(int.Parse(id), WebApplication.Scalar("SELECT DISTINCT idComanda FROM TemporaryOrderItem WHERE idTavolo = 962"));
                Assert.Equal("+ olive", (string)SignInTests.Call("/OrderService.svc/gettemporarybytable?tableId=962", client)["Message"]["Items"].Single()["Composition"].Single()["Variations"].Single()["Description"]);
                // The token is the user name, and the order carries that user's id 972.
                Assert.Equal(972, (int)SignInTests.Call("/OrderService.svc/gettemporary?token=cliente", client)["Message"]["TemporaryUserId"]);

                SignInTests.Call("/OrderService.svc/deletetemporarybytable?tableId=962", client);
                Assert.Equal("MODIFIED_TAV_STATE", Received(listener));
                Assert.Equal(false, WebApplication.Scalar("SELECT hasPreordine FROM PIZ_tabTavoli WHERE idTavolo = 962"));
                Assert.Equal("order.notfound", (string)SignInTests.Call("/OrderService.svc/gettemporarybytable?tableId=962", client)["Error"]);
            }
        }

        /// <summary>
        /// The request names no room or table. Address 970 is in zone 969, whose room 961 is
        /// written on the dish and variation rows, with idTavolo -1 on the variation. Pony 971 is
        /// the only pony seeded here, and the DeliveryFee of 2.5 becomes a row for an
        /// isSpesaTrasporto article.
        /// </summary>
        [Fact]
        public void HomeDeliveryTakesTheRoomOfTheAddressZoneTheDefaultPonyAndTheFee()
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 20000)))
            {
                var request = new
                {
                    DeliveryType = "HomeDelivery", AddressIdOverride = 970,
                    Order = new
                    {
                        Type = 2, DeliveryFee = 2.5, DeliveryDate = DateTime.Now.AddHours(1),
                        Customer = new { CustomerId = 973, FullName = "Bianchi", Address = "Via Garibaldi 4", Phone = "011" },
                        Items = new[] { Item(967, "Diavola", 7, new { VariationId = 974, Description = "+ olive", Price = 1.0, IsAddition = true }) }
                    }
                };
                int orderId = int.Parse((string)SignInTests.Post("/OrderService.svc/insertdelivery", client, request)["Message"]);

                // The order id is padded to 12 digits, so order 42 would give
                // MODIFIED_TAV_STATE_000000000042.
                Assert.Equal("MODIFIED_TAV_STATE_" + orderId.ToString("D12"), Received(listener));
                Assert.Equal(961, WebApplication.Scalar("SELECT idSala FROM OrderItem WHERE idComanda = @p0 AND idArticolo = 967", orderId));
                Assert.Equal("961|-1", WebApplication.Scalar("SELECT idSala || '|' || idTavolo FROM OrderItem WHERE idComanda = @p0 AND variazione = 1", orderId));
                Assert.Equal(971, WebApplication.Scalar("SELECT idPony FROM PIZ_tabTestateComande WHERE idComanda = @p0", orderId));
                Assert.Equal(2.5, WebApplication.Scalar("SELECT prezzo FROM OrderItem WHERE idComanda = @p0 AND idArticolo IN (SELECT idPietanza FROM PIZ_tabPietanze WHERE isSpesaTrasporto = 1)", orderId));
            }
        }

        /// <summary>
        /// Each of the three calls is matched with one datagram, read in order. Deleting booking
        /// 975 moves table 978 from its seeded stato 10 to 1 and removes the booking row, so the
        /// name query finds nothing and returns null.
        /// </summary>
        [Fact]
        public void TablesAreCheckedInAndOutAndABookingIsDeletedWithTheirBroadcasts()
        {
            WebApplication.Execute("INSERT INTO TableBooking (idPrenotazione, idTavolo, dataNotifica, nominativo) VALUES (975, 978, @p0, 'Verdi')", DateTime.Now);
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 20000)))
            {
                SignInTests.Call("/EnvironmentService.svc/environment/tables/checkin?tableId=964", client);
                Assert.Equal("MODIFIED_TAV_STATE", Received(listener));
                Assert.Equal(true, WebApplication.Scalar("SELECT onWorking FROM PIZ_tabTavoli WHERE idTavolo = 964"));
                SignInTests.Call("/EnvironmentService.svc/environment/tables/checkout?tableId=964", client);
                Assert.Equal("MODIFIED_TAV_STATE", Received(listener));
                Assert.Equal(false, WebApplication.Scalar("SELECT onWorking FROM PIZ_tabTavoli WHERE idTavolo = 964"));

                SignInTests.Call("/EnvironmentService.svc/environment/tables/booking/delete?tableId=978&bookingId=975", client);
                Assert.Equal("MODIFIED_TAV_STATE", Received(listener));
                Assert.Equal(1, WebApplication.Scalar("SELECT stato FROM PIZ_tabTavoli WHERE idTavolo = 978"));
                Assert.Null(WebApplication.Scalar("SELECT nominativo FROM TableBooking WHERE idPrenotazione = 975"));
            }
        }

        /// <summary>
        /// User 972 maps to customer 973, and RoomId 961 comes from the customer's zone 969.
        /// </summary>
        [Fact]
        public void TheCustomerOfTheSignedInUserComesWithTheRoomOfItsZone()
        {
            var customer = SignInTests.Call("/CustomerService.svc/customer", client)["Message"];

            Assert.Equal(973, (int)customer["CustomerId"]);
            Assert.Equal(961, (int)customer["RoomId"]);
        }

        /// <summary>
        /// Centre 966 is the idCentroProduzione of dish 967's category. The test only needs some
        /// returned slot to belong to that centre, not any particular slot.
        /// </summary>
        [Fact]
        public void ProductionTimeSlotsAreTheFreeSlotsOfTheDishesCentre()
        {
            WebApplication.Execute("INSERT INTO teldatix.tabFasceOrarie (idFascia, idCentroDiProduzione, oraInizio, oraFine, quantitaMassima) VALUES (976, 966, '23:58', '23:59', 10), (977, 966, '00:00', '00:01', 10)");

            var slots = SignInTests.Post("/ProductionService.svc/getavailabletimeslots", client, new { CustomerId = 973, Items = new[] { new { DishId = 967, Quantity = 2 } } })["Message"];

            Assert.Contains(slots, slot => (int)slot["ProductionSpotId"] == 966);
        }

        /// <summary>
        /// SignIn with its defaults signs in the user seeded by SignInTests, whom no
        /// PIZ_tabClientiUtenti row links to a customer.
        /// </summary>
        [Fact]
        public void UnknownTablesOrdersAndTokensAndMissingCustomersGiveTheirErrors()
        {
            Assert.Equal("order.notfound", (string)SignInTests.Call("/OrderService.svc/get?tableId=99999", client)["Error"]);
            Assert.Equal("user.notfound", (string)SignInTests.Call("/OrderService.svc/gettemporary?token=nobody", client)["Error"]);
            Assert.Equal(1, (int)SignInTests.Call("/OrderService.svc/delete?orderId=99999", client)["Status"]);
            string[] other = SignInTests.SignIn();
            Assert.Equal("customer.notfound", (string)SignInTests.Call("/CustomerService.svc/customer", other)["Error"]);
        }
    }
}
