// Stand-in for the Android head's Xamarin.Forms platform (no renderer for Forms is served):
// the platform services Forms calls, with the main thread being the caller's.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DeviceStandIn
{
    internal class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// Runs the action at once on the calling thread, unlike Android, which posts it to the UI
        /// thread's looper.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new PhoneTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small:
                case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            Task.Delay(interval).ContinueWith(_ => context.Post(state =>
            {
                if (callback())
                    StartTimer(interval, callback);
            }, null));
        }

        public string GetHash(string input) => throw NotOnPhone();
        public string GetMD5Hash(string input) => throw NotOnPhone();
        public Color GetNamedColor(string name) => throw NotOnPhone();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw NotOnPhone();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw NotOnPhone();
        public void OpenUriAction(Uri uri) => throw NotOnPhone();
        public void QuitApplication() => throw NotOnPhone();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw NotOnPhone();

        private static Exception NotOnPhone() => new NotSupportedException("Not available on the phone stand-in.");

        private class PhoneTicker : Ticker
        {
            /// <summary>
            /// The body is empty, so the ticker never signals and Forms animations never advance;
            /// on Android the ticker fires with each display frame.
            /// </summary>
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }
    }

    internal class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    internal class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }
}
