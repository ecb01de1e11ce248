/*
 * Drives the receive-money flow for window payment and checks the temporary code the server
 * records. ChooseSenderData picks a sender, a purpose and a relationship, which fill the sender's
 * fields. The tests then change or clear fields before pressing CONTINUAR. Results are read from
 * the last code in the server's list, which relies on TestPhone starting a fresh server for each
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class ReceiveTests
    {
        private static void ChooseSenderData(TestPhone phone)
        {
            phone.Tap("Recibir Dinero");
            phone.Tap("PAGO EN VENTANILLA");
            // Index 1 is Carlos Ramírez, contact 2, as the details expected in the first test
            // show.
            phone.Pick("Elegir remitente", 1);
            // Purpose index 0 is recorded as FAM, and relationship index 1 is recorded as AMI.
            phone.Pick("Seleccione Propósito", 0);
            phone.Pick("Seleccione relación", 1);
        }

        [Fact]
        public async Task WindowPaymentEndsInATemporaryCodeWithTheChosenData()
        {
            using var phone = new TestPhone();
            ChooseSenderData(phone);

            // The screen after CONTINUAR holds exactly one alert line, and that line carries the
            // new code. Single fails if there are none or several.
            var alert = phone.Tap("CONTINUAR").Split('\n').Single(l => l.StartsWith("!!"));

            Assert.StartsWith("== Inicio ==", phone.Do("ACEPTAR"));
            // The code just made is the last one in the server's list.
            var code = (await phone.ServerAsync("api/codes/temp"))["codes"].Last;
            Assert.Contains((string)code["code"], alert);
            var details = code["details"];
            Assert.Equal(("PAID", "Carlos", "Ramírez", 2, "FAM", "AMI"), ((string)details["Type"], (string)details["SenderFName"],
                (string)details["SenderLName"], (int)details["ContactId"], (string)details["PurposeCode"], (string)details["RelationshipCode"]));
        }

        [Fact]
        public void MissingSenderDataIsNamedAndThePageStays()
        {
            using var phone = new TestPhone();
            ChooseSenderData(phone);
            phone.Type("[entry Apellido Paterno]", "");

            Assert.Contains("!! Datos incompletos: Complete: Apellido Paterno.", phone.Tap("CONTINUAR"));
            // Dismissing the alert leaves the page, and the data already entered, in place.
            Assert.Contains("[entry Nombres] Carlos", phone.Do("ACEPTAR"));

            // After Datos Adicionales, CONTINUAR reports the names, purpose and relationship as
            // missing, so the values taken from the chosen sender no longer count as filled.
            phone.Tap("Datos Adicionales");
            Assert.Contains("Complete: Nombres, Apellido Paterno, Propósito, Relación con el remitente.", phone.Tap("CONTINUAR"));
        }

        [Fact]
        public async Task AnotherSenderRecordedAsFrequentIsSaved()
        {
            using var phone = new TestPhone();
            ChooseSenderData(phone);
            // Turning on the other-sender switch lets names be typed in. On CONTINUAR the new
            // sender is saved as a frequent contact with id 4, and the code refers to that id.
            Assert.Contains("[switch] on", phone.Tap("Ingresar otro Remitente"));
            phone.Type("[entry Nombres]", "Luis");
            phone.Type("[entry Apellido Paterno]", "Mena");

            phone.Tap("CONTINUAR");
            phone.Do("ACEPTAR");

            var contacts = await phone.ServerAsync("api/contacts/jperez");
            Assert.Contains(contacts, c => (string)c["conFName"] == "Luis" && (string)c["conLName"] == "Mena" && (int)c["conId"] == 4);
            Assert.Equal(4, (int)(await phone.ServerAsync("api/codes/temp"))["codes"].Last["details"]["ContactId"]);
        }

        [Fact]
        public void BankDepositIsHiddenWhenTheServerTurnsItOff()
        {
            var data = Path.GetTempFileName();
            // Copies data.json to a temp file with D2B_ACTIVE switched from S to N, and starts the
            // server on that copy.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")).Replace("\"D2B_ACTIVE\": \"S\"", "\"D2B_ACTIVE\": \"N\""));
            using var phone = new TestPhone(data: data);

            var screen = phone.Tap("Recibir Dinero");

            Assert.Contains("PAGO EN VENTANILLA", screen);
            Assert.DoesNotContain("DEPÓSITO BANCARIO", screen);
        }
    }
}
