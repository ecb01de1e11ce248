// Stand-in for the Android head's platform initializer: registers the phone side of the
// app, its version and app closing, and where its files live.
using System;
using System.IO;
using com.tornetec.tornetec;
using com.tornetec.tornetec.Core.Services;
using com.tornetec.tornetec.Core.Services.Sqlite;
using Prism;
using Prism.Ioc;

namespace DeviceStandIn
{
    public class HostInitializer : IPlatformInitializer
    {
        private readonly string _folder;
        private readonly Action _close;

        public HostInitializer(string folder, Action close)
        {
            _folder = folder;
            _close = close;
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<IAndroidMethods>(new AndroidMethods(_close));
            containerRegistry.RegisterInstance<IPathService>(new PathService(_folder));
        }

        private class AndroidMethods : IAndroidMethods
        {
            private readonly Action _close;

            public AndroidMethods(Action close)
            {
                _close = close;
            }

            public string AppVersion => typeof(App).Assembly.GetName().Version.ToString();

            public void CloseApp() => _close();
        }

        private class PathService : IPathService
        {
            private readonly string _folder;

            public PathService(string folder)
            {
                _folder = folder;
            }

            public string GetLocalFilePath(string filename)
            {
                Directory.CreateDirectory(_folder);
                return Path.Combine(_folder, filename);
            }
        }
    }
}
