/*
 * Drives the frequent-contact pages through TestPhone by screen text and checks both what the
 * screen shows and what the back end then holds for the user jperez. Open taps the menu entry and
 * then the contact's button, so each test starts on that contact's detail page. Alerts appear as
 * lines starting with "!!". Do sends ACEPTAR as a raw command to answer an alert, since Tap only
 * finds lines that begin with an element number.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class FrequentContactTests
    {
        /// <summary>
        /// Returns the detail screen so callers can assert on it directly. The contact must be
        /// listed, or Number fails the test.
        /// </summary>
        private static string Open(TestPhone phone, string contact)
        {
            phone.Tap("Contactos Frecuentes");
            return phone.Tap($"[button] {contact}");
        }

        [Fact]
        public async Task EditedContactIsSavedAndReadOnlyAgain()
        {
            using var phone = new TestPhone();
            Assert.Contains("[entry Teléfono] 3001234567 (read-only)", Open(phone, "Carlos Ramírez Vera"));

            // Editing unlocks the fields, disables Editar itself and adds an ACEPTAR button, which
            // is gone again once the edit is saved.
            var editing = phone.Tap("Editar");
            Assert.Contains("[button] Editar (disabled)", editing);
            Assert.Contains("[button] ACEPTAR", editing);
            phone.Type("[entry Teléfono]", "3009999999");

            Assert.Contains("!! Contactos Frecuentes: El contacto fue actualizado.", phone.Tap("ACEPTAR"));
            var screen = phone.Do("ACEPTAR");
            Assert.Contains("[entry Teléfono] 3009999999 (read-only)", screen);
            Assert.DoesNotContain("ACEPTAR", screen);
            // Reads the contact from the back end rather than through the app, so the test proves
            // the edit reached the server. conId 2 is the record carrying the new phone, and its
            // country must stay CO.
            var saved = (await phone.ServerAsync("api/contacts/jperez")).Single(c => (int)c["conId"] == 2);
            Assert.Equal(("3009999999", "CO"), ((string)saved["conPhone"], (string)saved["conCountry"]));
        }

        [Fact]
        public async Task ConfirmedDeletionLeavesTheContactOffTheList()
        {
            using var phone = new TestPhone();
            Open(phone, "Ana Suárez Mora");

            // Deletion first asks for confirmation, naming the contact. Answering ACEPTAR removes
            // it and returns to the list.
            Assert.Contains("!! Eliminar contacto: ¿Desea eliminar a Ana Suárez Mora? [ACEPTAR / CANCELAR]", phone.Tap("Eliminar"));
            var list = phone.Do("ACEPTAR");

            Assert.StartsWith("== Contactos Frecuentes ==", list);
            Assert.Contains("[button] María López Torres", list);
            Assert.DoesNotContain("Ana", list);
            Assert.DoesNotContain(await phone.ServerAsync("api/contacts/jperez"), c => (string)c["conFName"] == "Ana");
        }

        [Fact]
        public void AcceptNeedsNamesPhoneAndEmailAndTheLayoutsSayWhy()
        {
            using var phone = new TestPhone();
            Open(phone, "María López Torres");
            phone.Tap("Editar");

            // Each entry's layout shows its broken rule as soon as text is typed, before ACEPTAR
            // is pressed.
            Assert.Contains("[entry Nombres] María9 (Solo se permiten letras)", phone.Type("[entry Nombres]", "María9"));
            // Clearing Nombres leaves it empty, which is why the final alert lists it as
            // incomplete, in field order, ahead of Correo electrónico.
            phone.Type("[entry Nombres]", "");
            Assert.Contains("[entry Correo electrónico]  (Campo obligatorio)", phone.Type("[entry Correo electrónico]", ""));

            Assert.Contains("!! Datos incompletos: Complete: Nombres, Correo electrónico.", phone.Tap("ACEPTAR"));
        }

        [Fact]
        public void DetailShowsTheBankAccountOrThatThereIsNone()
        {
            using var phone = new TestPhone();
            Open(phone, "Carlos Ramírez Vera");
            Assert.Contains("!! Información bancaria: Banco: Banco de Bogotá. Cuenta: 001234567890.", phone.Tap("Detalle"));
            // First dismisses the bank alert, then goes back to the list so the second contact can
            // be opened.
            phone.Do("ACEPTAR");
            phone.Do("back");
            phone.Tap("[button] María López Torres");

            Assert.Contains("!! Información bancaria: El contacto no tiene información bancaria.", phone.Tap("Detalle"));
        }
    }
}
