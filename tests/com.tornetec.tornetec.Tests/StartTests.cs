/*
 * Checks start-up: the home menu, the catalogs the app copies into its database, the repositories
 * over that database, a test page, and how a server refusal reaches a caller. Database opens a
 * second unit of work on the same files as the app, through TestPhone's folder, so tests can read
 * and change what the app stored. Reusing a folder across TestPhone instances lets the catalog
 * test see what an earlier start left behind.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.Persistence.Repositories;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task HomeListsTheActiveMenuAndStoresTheCatalogs()
        {
            using var phone = new TestPhone();

            // Takes the text after "[button] " on each button line, keeping screen order.
            var buttons = phone.Screen.Split('\n').Where(l => l.Contains("[button]")).Select(l => l.Substring(l.IndexOf(']') + 2));
            Assert.Equal(new[] { "Enviar Dinero", "Recibir Dinero", "Historial", "Contactos Frecuentes", "Promociones", "Acerca de", "Prueba" }, buttons);
            using var database = phone.Database();
            // The first start stores 16 items and 8 catalogs.
            Assert.Equal(16, (await database.ItemDb.GetAll()).Count);
            Assert.Equal(8, (await database.Catalog.GetAll()).Count);
        }

        [Fact]
        public async Task CatalogsAreReplacedOnlyWhenTheServerDateDiffers()
        {
            string folder;
            using (var first = new TestPhone())
            {
                folder = first.Folder;
                using var database = first.Database();
                // Removes item 1 so that a later start shows whether the catalogs were reloaded.
                await database.ItemDb.Remove(await database.ItemDb.Get(1));
            }
            using (var sameDate = new TestPhone(folder: folder))
            {
                using var database = sameDate.Database();
                // The server's date is unchanged, so the app keeps its local items and item 1
                // stays removed.
                Assert.Null(await database.ItemDb.Get(1));
                // Backdating the stored date makes the next start see a different server date.
                // That start replaces the catalogs, restoring item 1 and storing the server's
                // date.
                await database.CatalogDate.UpdateByField("2000-01-01");
            }
            using (var otherDate = new TestPhone(folder: folder))
            {
                using var database = otherDate.Database();
                Assert.Equal("Pasaporte", (await database.ItemDb.Get(1)).name);
                Assert.Equal("2026-12-01", (await database.CatalogDate.GetAll()).Single().date);
            }
        }

        [Fact]
        public void TestPageShowsSevenEditorsThatKeepTheirText()
        {
            using var phone = new TestPhone();

            phone.Tap("Prueba");
            // Types into the element right after the Name label, found by adding one to the
            // label's number.
            phone.Do($"type {phone.Number("[label] Name") + 1} Juan");

            var lines = phone.Screen.Split('\n');
            // Counts entries, editors and pickers together. The typed text stays in an entry with
            // an empty hint.
            Assert.Equal(7, lines.Count(l => l.Contains("[entry") || l.Contains("[editor") || l.Contains("[picker")));
            Assert.Contains(lines, l => l.EndsWith("[entry ] Juan"));
        }

        [Fact]
        public async Task RepositoriesAnswerTheirQueries()
        {
            using var phone = new TestPhone();
            using var database = phone.Database();

            // States come by parent country, cities by state and country, and document types by
            // item id, each in the order shown.
            Assert.Equal(new[] { "JAL", "NLE" }, (await database.ItemDb.GetByParentCode("MX", "STATE")).Select(i => i.code));
            Assert.Equal(new[] { "GDL", "ZAP" }, (await database.ItemDb.GetByCodes("JAL", "CITY", "MX")).Select(i => i.code));
            Assert.Equal(new[] { "CED", "PAS" }, (await database.ItemDb.GetByIdOrderByItemId("DOCUMENT_TYPE")).Select(i => i.code));
            // Only the first two active menu names after sorting are compared.
            Assert.Equal(new[] { "Acerca de", "Contactos Frecuentes" },
                (await database.Menu.GetMenuByStatus("A")).Select(m => m.menName).OrderBy(n => n).Take(2));
        }

        [Fact]
        public async Task BulkSaveWithCompletenessCheckKeepsNothingUnlessAllIsStored()
        {
            using var phone = new TestPhone();
            using var database = phone.Database();
            // Only one of these two gets stored, as the result of 1 shows. With the completeness
            // check on, that shortfall throws and nothing under catalog X remains.
            var items = new[] { new ItemDb { Id = 100, catalogId = "X" }, new ItemDb { Id = 1, catalogId = "X" } }.ToList();

            await Assert.ThrowsAsync<InvalidOperationException>(() => database.ItemDb.SaveBulkWithNotification(items, true));
            Assert.Empty(await database.ItemDb.GetById("X"));
            Assert.Equal(1, await database.ItemDb.SaveBulkWithNotification(items, false));
            Assert.Single(await database.ItemDb.GetById("X"));
        }

        [Fact]
        public async Task ServerRefusalReachesTheCallerWithItsMessage()
        {
            using var phone = new TestPhone();
            var service = new MoneyTransferDataServices(new ServiceRepository());

            // The server refuses a quote with no amount, and the service raises
            // HttpRequestException carrying the server's message.
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => service.SendQuoteAppAsyn(new QuoteRequest { CountryCode = "MX" }));

            Assert.Equal("El monto y el país son obligatorios.", error.Message);
        }
    }
}
