/*
 * Tests the field validators and the currency converter on their own, without going through the
 * screens. The validator tests build a FrequentContactUpdatePage directly and find entries by
 * their XAML names, then read the error state from the SfTextInputLayout that wraps each entry.
 * TestPhone is still created without a server, so the app is started before the page is built and
 * the endpoint points at a loopback address.
 */
using System.Globalization;
using com.tornetec.tornetec.Helpers;
using com.tornetec.tornetec.Views.WU.FrequentContact;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class InputTests
    {
        [Theory]
        [InlineData("Name", "", "Campo obligatorio")]
        [InlineData("Name", "Ana3", "Solo se permiten letras")]
        [InlineData("Name", "María José", null)]
        [InlineData("Phone", "09A", "Solo se permiten números")]
        [InlineData("conEmail", "ana@", "Correo electrónico no válido")]
        [InlineData("conEmail", "ana@correo.com", null)]
        public void ValidatorShowsTheBrokenRuleInItsLayout(string entryName, string text, string message)
        {
            using var phone = new TestPhone(withServer: false);
            var entry = new FrequentContactUpdatePage().FindByName<Entry>(entryName);

            // Text is set to x first so that the case's value always changes a non-empty field,
            // which the empty case needs in order to count as clearing it.
            entry.Text = "x";
            entry.Text = text;

            var layout = (SfTextInputLayout)entry.Parent;
            // A null message in the case means the text is valid: there is no error and ErrorText
            // is null.
            Assert.Equal(message != null, layout.HasError);
            Assert.Equal(message, layout.ErrorText);
        }

        [Fact]
        public void MaxLengthValidatorCutsTheText()
        {
            using var phone = new TestPhone(withServer: false);
            var entry = new FrequentContactUpdatePage().FindByName<Entry>("Phone");

            entry.Text = "01234567890123456789";

            // Twenty digits are cut to the first fifteen.
            Assert.Equal("012345678901234", entry.Text);
        }

        [Fact]
        public void CurrencyConverterShowsTwoDecimalsAndReadsThemBack()
        {
            var converter = new CurrencyConverter();

            Assert.Equal("1,234.50", converter.Convert(1234.5m, typeof(string), null, CultureInfo.InvariantCulture));
            Assert.Equal(1234.5m, converter.ConvertBack("1,234.50", typeof(decimal), null, CultureInfo.InvariantCulture));
            // Text that cannot be parsed reads back as zero instead of throwing.
            Assert.Equal(0m, converter.ConvertBack("abc", typeof(decimal), null, CultureInfo.InvariantCulture));
        }
    }
}
