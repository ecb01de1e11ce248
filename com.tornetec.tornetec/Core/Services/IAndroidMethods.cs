/*
 * Platform hook exposing the running app's version string and a call that closes the app.
 */
namespace com.tornetec.tornetec.Core.Services
{
    public interface IAndroidMethods
    {
        string AppVersion { get; }

        void CloseApp();
    }
}
