/*
 * Reads, creates and updates contacts under api/contacts through DataService. Save and update wrap
 * the AppCustomerContact in a CustomerContactRequest and differ only in POST versus PUT.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.General;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.General
{
    public class AppCustomerContactDataService : DataService, IAppCustomerContactDataService
    {
        public AppCustomerContactDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        /// <summary>
        /// The user name is escaped into the path. The reply is a bare list of contacts rather than
        /// a wrapper like the save and update replies.
        /// </summary>
        public Task<List<AppCustomerContact>> GetAllContactByUserName(string userName) =>
            GetAsync<List<AppCustomerContact>>($"api/contacts/{Escape(userName)}");

        public Task<CustomerContactResponse> SaveCustomerContactAPPAsync(CustomerContactRequest customerContact) =>
            PostAsync<CustomerContactRequest, CustomerContactResponse>("api/contacts", customerContact);

        public Task<CustomerContactResponse> UpdateCustomerContactAPPAsync(CustomerContactRequest customerContact) =>
            PutAsync<CustomerContactRequest, CustomerContactResponse>("api/contacts", customerContact);
    }
}
