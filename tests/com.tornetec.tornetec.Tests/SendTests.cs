/*
 * Drives the send-money flow: a quote page (amount and destination country), a sender page, a
 * beneficiary page and a summary, ending in a temporary code. Quote fills the first page and
 * returns the sender page. Mexico asks for a state and a city, while Colombia asks for no state
 * and shows bank information instead. A page with faults reports every missing field in one alert.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class SendTests
    {
        /// <summary>
        /// Positions in the País de destino combo, not country codes.
        /// </summary>
        private const int Mexico = 0;
        private const int Colombia = 1;

        private static string Quote(TestPhone phone, string amount, int country)
        {
            phone.Tap("Enviar Dinero");
            phone.Type("[entry Monto a enviar (USD)]", amount);
            phone.Pick("[combo País de destino]", country);
            return phone.Tap("CONTINUAR");
        }

        [Fact]
        public async Task SendToMexicoEndsInATemporaryCodeWithTheWholeRequest()
        {
            using var phone = new TestPhone();
            var origin = Quote(phone, "100", Mexico);
            // The sender page opens already filled with the document number and postal code that
            // later appear in the request.
            Assert.Contains("[entry Número de Documento] 0912345678", origin);
            Assert.Contains("[entry Código postal] 33101", origin);
            phone.Pick("[combo Ingresar estado de destino]", 0);
            phone.Pick("[combo Ingresar ciudad de destino]", 1);
            phone.Tap("CONTINUAR");
            phone.Pick("[combo Elegir beneficiario]", 0);

            var summary = phone.Tap("CONTINUAR");

            // 100 USD is quoted as 1,725.00 MXN, which is 17.25 per dollar. No bank lines are
            // shown for Mexico.
            foreach (var shown in new[] { "María López Torres", "Juan Pérez Gómez", "100.00 USD", "1,725.00 MXN", "[label] México", "[label] MXN" })
                Assert.Contains(shown, summary);
            Assert.DoesNotContain("Banco", summary);
            var alert = phone.Tap("CONTINUAR").Split('\n').Single(l => l.StartsWith("!!"));
            Assert.StartsWith("== Inicio ==", phone.Do("ACEPTAR"));
            var code = (await phone.ServerAsync("api/codes/temp"))["codes"].Last;
            Assert.Contains((string)code["code"], alert);
            var details = code["details"];
            // The server's record holds the whole request: the quote, the prefilled sender data
            // with CED and mobile code 593, the state and city picked (JAL at index 0, ZAP at
            // index 1) and contact 1 as beneficiary.
            Assert.Equal(("SEND", 100m, "MX", "CED", "593", "33101", "JAL", "ZAP", 1, "Juan"),
                ((string)details["Type"], (decimal)details["Amount"], (string)details["CountryCode"], (string)details["DocumentType"],
                (string)details["MobileCountryCode"], (string)details["PostalCode"], (string)details["StateCode"], (string)details["CityCode"],
                (int)details["ContactId"], (string)details["SenderFName"]));
        }

        [Fact]
        public void SendToTheBankCountryShowsTheReceiversAccount()
        {
            using var phone = new TestPhone();
            var origin = Quote(phone, "50", Colombia);
            Assert.DoesNotContain("Ingresar estado", origin);
            // For Colombia the page after CONTINUAR shows Información Bancaria.
            Assert.Contains("Información Bancaria", phone.Tap("CONTINUAR"));
            phone.Pick("[combo Elegir beneficiario]", 1);

            var summary = phone.Tap("CONTINUAR");

            // 50 USD becomes 197,500.00 COP, which is 3,950 per dollar. The summary shows the
            // beneficiary's bank and account.
            foreach (var shown in new[] { "[label] Banco:", "[label] Banco de Bogotá", "[label] Número de cuenta:", "[label] 001234567890", "197,500.00 COP" })
                Assert.Contains(shown, summary);
        }

        [Fact]
        public void QuoteNeedsAnAmountAndACountry()
        {
            using var phone = new TestPhone();
            phone.Tap("Enviar Dinero");

            // Both faults are named at once. After a country is picked, only the amount remains.
            Assert.Contains("!! Datos incompletos: Complete: Monto mayor a 0, País de destino.", phone.Tap("CONTINUAR"));
            phone.Do("ACEPTAR");
            phone.Pick("[combo País de destino]", Mexico);
            Assert.Contains("Complete: Monto mayor a 0.", phone.Tap("CONTINUAR"));
        }

        [Fact]
        public void SenderPageChecksWhatItShowsAndCitiesFollowTheState()
        {
            using var phone = new TestPhone();
            Quote(phone, "100", Mexico);

            // Focusing Tipo de Documento shows its choices as a numbered alert, and the plain
            // reply 2 picks Pasaporte.
            Assert.Contains("!! Tipo de Documento: 1 Cédula, 2 Pasaporte", phone.Do($"focus {phone.Number("[entry Tipo de Documento]")}"));
            Assert.Contains("[entry Tipo de Documento] Pasaporte", phone.Do("2"));
            // Picking a state reloads the city list and leaves the city empty. State 0 offers
            // Guadalajara and Zapopan, state 1 offers only Monterrey, and CONTINUAR then reports
            // the city as missing.
            Assert.Contains("[combo Ingresar ciudad de destino]  | 0 Guadalajara; 1 Zapopan", phone.Pick("[combo Ingresar estado de destino]", 0));
            Assert.Contains("[combo Ingresar ciudad de destino]  | 0 Monterrey\n", phone.Pick("[combo Ingresar estado de destino]", 1));
            Assert.Contains("Complete: Ciudad de destino.", phone.Tap("CONTINUAR"));
            phone.Do("ACEPTAR");
            phone.Pick("[combo Ingresar ciudad de destino]", 0);
            // With the RUC switch on, the RUC must have 13 digits, and 179 has three. Turning the
            // switch off and on again leaves the RUC entry empty.
            phone.Tap("¿Cliente tiene RUC?");
            phone.Type("[entry RUC]", "179");
            Assert.Contains("Complete: RUC de 13 dígitos.", phone.Tap("CONTINUAR"));
            phone.Do("ACEPTAR");
            phone.Tap("¿Cliente tiene RUC?");
            Assert.Contains("[entry RUC] \n", phone.Tap("¿Cliente tiene RUC?"));
        }

        [Fact]
        public void BeneficiaryMustBeChosen()
        {
            using var phone = new TestPhone();
            Quote(phone, "100", Colombia);
            phone.Tap("CONTINUAR");

            // Without a beneficiary, CONTINUAR stays on the page, and dismissing the alert returns
            // to the same combo.
            Assert.Contains("!! Datos incompletos: Complete: Beneficiario.", phone.Tap("CONTINUAR"));
            Assert.Contains("[combo Elegir beneficiario]", phone.Do("ACEPTAR"));
        }
    }
}
