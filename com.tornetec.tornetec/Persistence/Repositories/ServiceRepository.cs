/*
 * Sends JSON requests over HTTP and turns the replies into typed objects. Every public method
 * funnels into SendAsync. SendAsync adds a bearer token when one is given, serializes any body and
 * sends it through the instance's single HttpClient. It then either deserializes the reply or
 * throws with the reply's text.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Repositories;
using Newtonsoft.Json;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    /// <summary>
    /// JSON over HTTP to the back end. A failed status throws with the text the server sent.
    /// </summary>
    public class ServiceRepository : IServiceRepository
    {
        private readonly HttpClient _client = new HttpClient();

        public Task<T> GetAsync<T>(string uri, string authToken = "", CancellationToken? cancellationToken = null) =>
            SendAsync<T>(HttpMethod.Get, uri, null, authToken, cancellationToken);

        /// <summary>
        /// The reply is read back as the same type T that was sent.
        /// </summary>
        public Task<T> PostAsync<T>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null) =>
            SendAsync<T>(HttpMethod.Post, uri, data, authToken, cancellationToken);

        public Task<T> PutAsync<T>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null) =>
            SendAsync<T>(HttpMethod.Put, uri, data, authToken, cancellationToken);

        /// <summary>
        /// The reply body is still parsed into object and then discarded; only a failure status
        /// reaches the caller.
        /// </summary>
        public Task DeleteAsync(string uri, string authToken = "") =>
            SendAsync<object>(HttpMethod.Delete, uri, null, authToken, null);

        public Task<R> PostAsync<T, R>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null) =>
            SendAsync<R>(HttpMethod.Post, uri, data, authToken, cancellationToken);

        public Task<R> PutAsync<T, R>(string uri, T data, string authToken = "", CancellationToken? cancellationToken = null) =>
            SendAsync<R>(HttpMethod.Put, uri, data, authToken, cancellationToken);

        private async Task<R> SendAsync<R>(HttpMethod method, string uri, object data, string authToken, CancellationToken? cancellationToken)
        {
            var request = new HttpRequestMessage(method, uri);
            // With the default empty token, no Authorization header is sent.
            if (!string.IsNullOrEmpty(authToken))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authToken);
            // GET and DELETE pass null here, so those requests carry no body.
            if (data != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            var response = await _client.SendAsync(request, cancellationToken ?? CancellationToken.None);
            // The body is read before the status check so that a failure can report the server's
            // own text.
            var body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(string.IsNullOrWhiteSpace(body) ? response.ReasonPhrase : body);
            return JsonConvert.DeserializeObject<R>(body);
        }
    }
}
