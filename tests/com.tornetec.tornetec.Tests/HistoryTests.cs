/*
 * Checks the two history lists against the data served to TestPhone. A temporary code is created
 * through the service layer after the app has started and before the list is opened, so the list
 * must be fetched when the screen opens. Completed transactions are checked for which numbers are
 * kept and which are left out.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.Persistence.Repositories;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class HistoryTests
    {
        [Fact]
        public async Task TemporaryCodesListWhatTheServerHolds()
        {
            using var phone = new TestPhone();
            // Creates a code outside the app, before the history screen is opened.
            var created = await new MoneyTransferDataServices(new ServiceRepository()).SendTempCodeAppAsyn(new CodeSendRequest { Type = "PAID" });

            phone.Tap("Historial");
            var screen = phone.Tap("Códigos Temporales");

            Assert.Contains("[label] 7000000104", screen);
            Assert.Contains($"[label] {created.Code}", screen);
            // 7000000101 is listed among completed transactions, so its absence here shows that
            // the two lists are kept apart.
            Assert.DoesNotContain("7000000101", screen);
        }

        [Fact]
        public void CompletedTransactionsAreThoseOfTheLast90DaysAndCancelGoesHome()
        {
            using var phone = new TestPhone();

            phone.Tap("Historial");
            var screen = phone.Tap("Transacciones Completadas");

            Assert.Contains("[label] 7000000101", screen);
            Assert.Contains("[label] 7000000102", screen);
            // 7000000103 and 7000000104 must be left out. 7000000104 is listed among the temporary
            // codes instead.
            Assert.DoesNotContain("7000000103", screen);
            Assert.DoesNotContain("7000000104", screen);
            // CANCELAR steps back one page at a time, first to Historial and then to Inicio.
            Assert.StartsWith("== Historial ==", phone.Tap("CANCELAR"));
            Assert.StartsWith("== Inicio ==", phone.Tap("CANCELAR"));
        }
    }
}
