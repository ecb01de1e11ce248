using System;
using System.IO;
using System.Linq;
using DeviceStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.tornetec.tornetec.Tests
{
    /// <summary>
    /// The app on the phone stand-in with its own empty data folder, driven by screen text.
    /// </summary>
    public sealed class TestPhone : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "tornetec-tests", Guid.NewGuid().ToString("N"));

        public TestPhone()
        {
            Phone = Phone.Start(_folder);
        }

        public Phone Phone { get; }

        public string Screen => Phone.Screen();

        public string Do(string command) => Phone.Do(command);

        public string Tap(string text) => Do($"tap {Number(text)}");

        public string Type(string text, string value) => Do($"type {Number(text)} {value}");

        /// <summary>
        /// Number on screen of the first element whose line holds the text.
        /// </summary>
        public int Number(string text)
        {
            var line = Screen.Split('\n').FirstOrDefault(l => l.Contains(text) && char.IsDigit(l[0]));
            Assert.True(line != null, $"'{text}' is not on screen:\n{Screen}");
            return int.Parse(line.Substring(0, line.IndexOf(' ')));
        }

        public void Dispose()
        {
            Phone.Dispose();
        }
    }
}
