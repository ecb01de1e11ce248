using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutShowsVersionAndEnvironmentAndCancels()
        {
            using var phone = new TestPhone();

            Assert.Contains("[label] 1.0.0.0", phone.Screen);
            Assert.Contains($"[label] {GlobalSettings.BaseEndpoint}", phone.Screen);
            Assert.DoesNotContain("Error", phone.Tap("CANCELAR"));
        }
    }
}
