using Xamarin.Essentials;

namespace com.tornetec.tornetec.Core.Services.General
{
    /// <summary>
    /// Network state from the phone; Xamarin.Essentials answers only on a device.
    /// </summary>
    public class ConnectionService : IConnectionService
    {
        public bool IsConnected => Connectivity.NetworkAccess == NetworkAccess.Internet;
    }
}
