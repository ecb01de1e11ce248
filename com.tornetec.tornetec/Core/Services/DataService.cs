/*
 * Helpers inherited by every data service here, so the paths those services pass are relative.
 * Each helper joins the path onto GlobalSettings.BaseEndpoint and hands the full address and
 * AuthToken to the injected IServiceRepository.
 */
using System;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services
{
    /// <summary>
    /// Base of the data services: calls paths under GlobalSettings.BaseEndpoint with the
    /// session's token.
    /// </summary>
    public abstract class DataService
    {
        private readonly IServiceRepository _serviceRepository;

        protected DataService(IServiceRepository serviceRepository)
        {
            _serviceRepository = serviceRepository;
        }

        /// <summary>
        /// This is plain concatenation, so the base must end with a slash and paths must not start
        /// with one. Settings are read on every call, so a changed token applies to the next
        /// request.
        /// </summary>
        protected Task<T> GetAsync<T>(string path) =>
            _serviceRepository.GetAsync<T>(GlobalSettings.BaseEndpoint + path, GlobalSettings.AuthToken);

        protected Task<R> PostAsync<T, R>(string path, T data) =>
            _serviceRepository.PostAsync<T, R>(GlobalSettings.BaseEndpoint + path, data, GlobalSettings.AuthToken);

        protected Task<R> PutAsync<T, R>(string path, T data) =>
            _serviceRepository.PutAsync<T, R>(GlobalSettings.BaseEndpoint + path, data, GlobalSettings.AuthToken);

        /// <summary>
        /// Uri.EscapeDataString escapes /, ?, &amp; and spaces, so a value cannot add path segments
        /// or query fields. A null value throws when ToString is called, before any request is
        /// made.
        /// </summary>
        protected static string Escape(object value) => Uri.EscapeDataString(value.ToString());
    }
}
