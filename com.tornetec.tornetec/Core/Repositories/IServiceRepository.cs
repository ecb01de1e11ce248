/*
 * Abstracts web calls addressed by URI; each takes an optional auth token that defaults to empty
 * and, except delete, an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IServiceRepository
    {
        Task<T> GetAsync<T>(string uri, string authToken = "", CancellationToken? cancellationToken = null);
        Task<T> PostAsync<T>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null);
        Task<T> PutAsync<T>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null);
        Task DeleteAsync(string uri, string authToken = "");
        /// <summary>
        /// Two-type overload that sends a T body and reads the reply as R, whereas
        /// PostAsync&lt;T&gt; uses one type for both.
        /// </summary>
        Task<R> PostAsync<T, R>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null);
        Task<R> PutAsync<T, R>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null);
    }

}
