/*
 * Declares a generic asynchronous store keyed by string ids, where add, update and delete report a
 * bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Services
{
    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(string id);
        Task<T> GetItemAsync(string id);
        /// <summary>
        /// forceRefresh defaults to false when omitted.
        /// </summary>
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
