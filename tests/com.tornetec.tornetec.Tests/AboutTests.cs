/*
 * Checks that the About page shows the version and the endpoint TestPhone set, and that CANCELAR
 * leads back to the home page.
 */
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutShowsVersionAndEnvironmentAndCancelReturnsHome()
        {
            using var phone = new TestPhone();

            phone.Tap("Acerca de");

            Assert.Contains("[label] 1.0.0.0", phone.Screen);
            Assert.Contains($"[label] {GlobalSettings.BaseEndpoint}", phone.Screen);
            Assert.StartsWith("== Inicio ==", phone.Tap("CANCELAR"));
        }
    }
}
