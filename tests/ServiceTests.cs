/*
 * Calls the services with unsigned GET requests through the hosted application and checks their
 * JSON against rows seeded into the shared database. The seeding runs inside a static Lazy<bool>
 * whose Value every constructor reads, so it happens before the first test body and only once.
 * Json wraps WebApplication.Get and requires HTTP 200 even for failures. Those failures arrive as
 * Status and Error fields in the body.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalviLor.Tests
{
    /// <summary>
    /// The services through the hosted web application, on the data that Seed puts in the
    /// database (ids from 900 up, so other tests' rows don't meet them).
    /// </summary>
    [Collection("Web")]
    public class ServiceTests
    {
        /// <summary>
        /// Lazy&lt;T&gt; with its default thread-safety runs the factory once. If an insert throws,
        /// the exception is cached and every later test in the class fails with it. Table 901 has
        /// its own idListino of 5, table 902 has none, and room 900 has 2.
        /// </summary>
        private static readonly Lazy<bool> seeded = new Lazy<bool>(() =>
        {
            WebApplication.Execute("INSERT INTO PIZ_tabSale (idSala, descrizioneSala, idListino) VALUES (900, 'Veranda', 2)");
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, descrizioneTavolo, stato, onWorking, idListino, ordinamentoPDA, hasPreordine) VALUES (901, 900, 'T1', 2, 1, 5, 2, 1)");
            WebApplication.Execute("INSERT INTO PIZ_tabTavoli (idTavolo, idSala, descrizioneTavolo, stato, onWorking, ordinamentoPDA, hasPreordine) VALUES (902, 900, 'T2', 1, 0, 1, 0)");
            WebApplication.Execute("INSERT INTO PIZ_tabColoreStatiTavolo (idStato, colore, Descrizione, Priorita) VALUES (1, 65280, 'Libero', 2), (2, 255, 'Occupato', 1)");
            WebApplication.Execute("INSERT INTO TableBooking (idPrenotazione, idTavolo, dataNotifica, dataPrenotazione, nominativo, notePrenotazione) VALUES (903, 901, @p0, @p1, 'Rossi', 'finestra')",
                DateTime.Now.AddHours(1), DateTime.Now.AddHours(2));
            WebApplication.Execute("INSERT INTO tabUtenti (IDUtente, Nome, Pwd, Gruppo, isWeb) VALUES (904, 'mario', 'pw', 1, 0), (905, 'web.anna', 'pw', 1, 1)");
            WebApplication.Execute("INSERT INTO PIZ_tabIndirizzi (idIndirizzo, indirizzo, Citta, cap, idZona) VALUES (906, 'Via Roma 1', 'Bra', '12042', 1), (907, 'Via Po 2', 'Bra', '12042', 1), (908, 'Via Nizza 3', 'Alba', '12051', NULL)");
            WebApplication.Execute("INSERT INTO PIZ_tabCategorie (idCategoria, nomeCategoria, nomeCategoria_Lingua_1, visibilePDA, ordine) VALUES (909, 'Pizze', 'Pizzas', 1, 1)");
            WebApplication.Execute("INSERT INTO PIZ_tabPietanze (idPietanza, idCategoria, Descrizione, Descrizione_Lingua_1, Prezzo1, visibilePDA, isSpesaTrasporto) VALUES (910, 909, 'Margherita', 'Margherita EN', 6.5, 1, 0), (911, 909, 'Consegna', '', 2.5, 1, 1)");
            WebApplication.Execute("INSERT INTO PIZ_Messaggi (tipoMessaggio, testoMessaggio, MessaggioLetto) VALUES ('STAMPA', 'Comanda 7', 'S')");
            WebApplication.Execute("INSERT INTO PIZ_tabTestateStampaMenu (idTestata, descrizione, idTipoMenu, attivo) VALUES (912, 'Cena', @p0, 1)", (int)Util.Words.PrintMenuType.MenuOfTheDay);
            // The first menu line carries its own price as the text '4,50'. The second has NULL,
            // so it takes dish 911's Prezzo1 of 2.5.
            WebApplication.Execute("INSERT INTO PIZ_tabDettaglioStampaMenu (id, idTestata, idPietanza, ordine, prezzo) VALUES (913, 912, 910, 1, '4,50'), (914, 912, 911, 2, NULL)");
            return true;
        });

        public ServiceTests()
        {
            Assert.True(seeded.Value);
        }

        /// <summary>
        /// WebApplication.Get answers with a pair: the status code and the body text.
        /// </summary>
        private static JObject Json(string pathAndQuery)
        {
            var response = WebApplication.Get(pathAndQuery);
            Assert.Equal(HttpStatusCode.OK, response.Item1);
            return JObject.Parse(response.Item2);
        }

        [Fact]
        public void VersionAnswersTheServiceAndClientVersions()
        {
            var message = Json("/VersionService.svc/version")["Message"];

            Assert.Equal("1.0.0", (string)message[0]["Value"]);
            Assert.Equal("client", (string)message[1]["Key"]);
        }

        [Fact]
        public void LanguagesComeFromTheInternationalizationFile()
        {
            var message = Json("/I18NService.svc/i18n/languages")["Message"];

            Assert.Equal(new[] { "it", "en" }, message.Select(language => (string)language["Code"]));
        }

        [Fact]
        public void MenuNamesAreLocalizedAndTheMenuIsServedFromTheCacheWithinItsTime()
        {
            var menu = Json("/MenuService.svc/menu?lang=en")["Message"];
            var category = menu["Categories"].Single(c => (int)c["Id"] == 909);
            Assert.Equal("Pizzas", (string)category["Name"]);
            Assert.Equal("Margherita EN", (string)category["Dishes"].Single(d => (int)d["Id"] == 910)["Name"]);
            // A blank translation falls back to the default language.
            Assert.Equal("Consegna", (string)category["Dishes"].Single(d => (int)d["Id"] == 911)["Name"]);
            var menuOfTheDay = menu["MenusOfTheDay"].Single(m => (int)m["Id"] == 912)["Dishes"];
            // The menu's own price, written with a comma, or without one the dish's.
            Assert.Equal(new[] { 4.5, 2.5 }, menuOfTheDay.Select(d => (double)d["Prices"].Single(p => (int)p["Key"] == 1)["Value"]["Full"]));

            // The request above filled the cache, so a change to the English name in the database
            // must not appear within the cache's time. The Italian menu still shows the unchanged
            // Descrizione.
            WebApplication.Execute("UPDATE PIZ_tabPietanze SET Descrizione_Lingua_1 = 'Changed' WHERE idPietanza = 910");
            Assert.DoesNotContain("Changed", WebApplication.Get("/MenuService.svc/menu?lang=en").Item2);
            Assert.Contains("Margherita", WebApplication.Get("/MenuService.svc/menu?lang=it").Item2);
        }

        [Fact]
        public void EnvironmentAnswersRoomsTablesStatusesBookingsAndPriceLists()
        {
            var environment = Json("/EnvironmentService.svc/environment")["Message"];
            var room = environment["Rooms"].Single(r => (int)r["Id"] == 900);
            // Sorted by ordinamentoPDA; a table without its own price list takes the room's.
            Assert.Equal(new[] { 902, 901 }, room["Tables"].Select(t => (int)t["Id"]));
            // Table 902 has no idListino and takes room 900's 2, while table 901 keeps its own 5.
            Assert.Equal(new[] { 2, 5 }, room["Tables"].Select(t => (int)t["PriceId"]));
            // The test expects idStato 2, stored with colore 255, to come back as the name Red.
            Assert.Equal("Red", (string)environment["TableStatusColors"].Single(c => (int)c["Key"] == 2)["Value"]);

            foreach (string operation in new[] { "status", "realstatus" })
            {
                // Both operations must report table 901 as it was seeded: stato 2, with its
                // onWorking 1 and hasPreordine 1 read as IsLocked and HasPreorder.
                var status = Json("/EnvironmentService.svc/environment/tables/" + operation + "?roomId=900")["Message"].Single(t => (int)t["Key"] == 901)["Value"];
                Assert.Equal(2, (int)status["Status"]);
                Assert.True((bool)status["IsLocked"] && (bool)status["HasPreorder"]);
            }

            Assert.Equal(901, (int)Json("/EnvironmentService.svc/environment/tables?name=T1")["Message"]["Rooms"][0]["Tables"][0]["Id"]);
            Assert.Equal("table.notfound", (string)Json("/EnvironmentService.svc/environment/tables?name=T9")["Error"]);
            Assert.Equal("Rossi", (string)Json("/EnvironmentService.svc/environment/tables/booking?tableId=901")["Message"]["CustomerName"]);
            Assert.Equal("booking.notfound", (string)Json("/EnvironmentService.svc/environment/tables/booking?tableId=902")["Error"]);
            // Unlike the environment's PriceId, this endpoint does not fall back to the room.
            // Table 902 answers an error even though room 900 has price list 2.
            Assert.Equal(5, (int)Json("/EnvironmentService.svc/environment/tables/idpricelist?tableId=901")["Message"]);
            Assert.Equal("table.pricelistnotfound", (string)Json("/EnvironmentService.svc/environment/tables/idpricelist?tableId=902")["Error"]);
        }

        [Fact]
        public void UsersAnswerNamesNonWebNamesAndCitiesWithZonedAddresses()
        {
            var names = Json("/UserService.svc/user/usernames")["Message"].Select(name => (string)name);
            Assert.Contains("mario", names);
            Assert.Contains("web.anna", names);
            var nonWebNames = Json("/UserService.svc/user/usernames/nonweb")["Message"].Select(name => (string)name);
            Assert.Contains("mario", nonWebNames);
            Assert.DoesNotContain("web.anna", nonWebNames);
            var cities = Json("/UserService.svc/user/cities")["Message"];
            // Bra has both zoned addresses. Alba's only address has a NULL idZona, so that city is
            // left out.
            Assert.Equal(2, cities.Single(city => (string)city["Name"] == "Bra")["Addresses"].Count());
            Assert.DoesNotContain(cities, city => (string)city["Name"] == "Alba");
        }

        [Fact]
        public void PrintMessagesAnswerContentDeletionAndReading()
        {
            // The seeded message has no explicit id, so it is found by its text, taking the
            // highest id if several rows match.
            int id = Convert.ToInt32(WebApplication.Scalar("SELECT MAX(id) FROM PIZ_Messaggi WHERE testoMessaggio = 'Comanda 7'"));

            Assert.Equal("Comanda 7", (string)Json("/MessageService.svc/get?messageId=" + id)["Message"]);
            Assert.False((bool)Json("/MessageService.svc/isDeleted?messageId=" + id)["Message"]);
            // MessaggioLetto 'S' reads as read. An id 1000 past the seeded one, where no row is
            // expected, reads as deleted.
            Assert.True((bool)Json("/MessageService.svc/isRead?messageId=" + id)["Message"]);
            Assert.True((bool)Json("/MessageService.svc/isDeleted?messageId=" + (id + 1000))["Message"]);
        }

        [Fact]
        public void DeliveryFeeIsCalculatedForThePackedOrder()
        {
            // The fee equals the Prezzo1 of dish 911, the isSpesaTrasporto dish.
            Assert.Equal(2.5, (double)Json("/DeliveryService.svc/delivery/calculatefee?orderInfo=910;2")["Message"]);
        }

        [Fact]
        public void ReverseGeocodingAnswersTheNearestPlace()
        {
            Assert.Contains("Torino", (string)Json("/GeolocationService.svc/geolocation/getlocation?latitude=45.07&longitude=7.69")["Message"]);
        }

        [Fact]
        public void AServiceErrorComesBackAsTheJsonErrorResponse()
        {
            // Permissions need a signed call: without a principal the operation throws.
            var response = Json("/UserPermissionService.svc/user/permissions");

            // Json has already required HTTP 200, so the thrown error arrives in the body as
            // Status 1 together with its message.
            Assert.Equal(1, (int)response["Status"]);
            Assert.Equal("Errore durante il recupero delle autorizzazioni", (string)response["Error"]);
        }
    }
}
