using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.General;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.General
{
    /// <summary>
    /// Reads and writes customer contacts for the app. Lookups go by user name, while saves and
    /// updates share one request shape and one response shape.
    /// </summary>
    public interface IAppCustomerContactDataService
    {
        /// <summary>
        /// Retrieves all AppCustomerContact by username
        /// </summary>
        /// <returns>List<AppCustomerContact></returns>
        Task<List<AppCustomerContact>> GetAllContactByUserName(string userName);

        /// <summary>
        /// Save Customer Contact APP Async
        /// </summary>
        Task<CustomerContactResponse> SaveCustomerContactAPPAsync(CustomerContactRequest customerContact);

        /// <summary>
        /// Update Customer Contact APP Async
        /// </summary>
        Task<CustomerContactResponse> UpdateCustomerContactAPPAsync(CustomerContactRequest customerContact);
    }
}
