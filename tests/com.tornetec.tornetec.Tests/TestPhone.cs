using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Services.Sqlite;
using com.tornetec.tornetec.Persistence;
using DeviceStandIn;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using ServerStandIn;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.tornetec.tornetec.Tests
{
    /// <summary>
    /// The app on the phone stand-in with its own data folder, driven by screen text, and
    /// the back-end stand-in on a free loopback port that BaseEndpoint points at.
    /// </summary>
    public sealed class TestPhone : IDisposable, IPathService
    {
        private readonly WebApplication _server;

        public TestPhone(bool withServer = true, string folder = null, string data = null)
        {
            Folder = folder ?? Path.Combine(Path.GetTempPath(), "tornetec-tests", Guid.NewGuid().ToString("N"));
            if (withServer)
            {
                _server = BackEnd.Create(new[] { "--urls", "http://127.0.0.1:0", "--data", data ?? Path.Combine(AppContext.BaseDirectory, "data.json") });
                _server.StartAsync().Wait();
                GlobalSettings.BaseEndpoint = _server.Urls.First() + "/";
            }
            else
            {
                GlobalSettings.BaseEndpoint = "http://127.0.0.1:9/";
            }
            Phone = Phone.Start(Folder);
        }

        public string Folder { get; }

        public Phone Phone { get; }

        public string Screen => Phone.Screen();

        public string Do(string command) => Phone.Do(command);

        public string Tap(string text) => Do($"tap {Number(text)}");

        public string Type(string text, string value) => Do($"type {Number(text)} {value}");

        public string Pick(string text, int index) => Do($"pick {Number(text)} {index}");

        /// <summary>
        /// Number on screen of the first element whose line holds the text.
        /// </summary>
        public int Number(string text)
        {
            var line = Screen.Split('\n').FirstOrDefault(l => l.Contains(text) && char.IsDigit(l[0]));
            Assert.True(line != null, $"'{text}' is not on screen:\n{Screen}");
            return int.Parse(line.Substring(0, line.IndexOf(' ')));
        }

        public Page CurrentPage => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        /// <summary>
        /// What the back end answers on a path, read beside the app.
        /// </summary>
        public async Task<JToken> ServerAsync(string path) =>
            JToken.Parse(await new HttpClient().GetStringAsync(GlobalSettings.BaseEndpoint + path));

        /// <summary>
        /// A second way into the app's database, as the app's own unit of work.
        /// </summary>
        public UnitOfWork Database() => new UnitOfWork(this);

        public string GetLocalFilePath(string filename) => Path.Combine(Folder, filename);

        public void Dispose()
        {
            Phone.Dispose();
            _server?.StopAsync().Wait();
        }
    }
}
