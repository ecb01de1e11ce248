/*
 * Exposes one read-only flag that reports whether a connection is available.
 */
namespace com.tornetec.tornetec.Core.Services.General
{
    public interface IConnectionService
    {
        bool IsConnected { get; }
    }
}
