/*
 * Reads and writes a contact's bank name and account number through DataService. Reading puts the
 * contact id in the path, while saving and updating send a body to api/contacts/apn by POST and
 * PUT.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.General;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.General
{
    public class CustomerContactInfoApnDataService : DataService, ICustomerContactInfoApnDataService
    {
        public CustomerContactInfoApnDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        /// <summary>
        /// The long id is inserted as is without escaping; for example, 42 gives
        /// api/contacts/42/apn.
        /// </summary>
        public Task<CustomerContactInfoApnResponse> SearchApnByCustomerContactAsync(long IdCustomerContact) =>
            GetAsync<CustomerContactInfoApnResponse>($"api/contacts/{IdCustomerContact}/apn");

        public Task<CustomerContactInfoApnResponse> SaveApnCustomerContactInfoAsync(CustomerContactInfoApnRequest customerContact) =>
            PostAsync<CustomerContactInfoApnRequest, CustomerContactInfoApnResponse>("api/contacts/apn", customerContact);

        public Task<CustomerContactInfoApnResponse> UpdateApnCustomerContactInfoAsync(CustomerContactInfoApnRequest customerContact) =>
            PutAsync<CustomerContactInfoApnRequest, CustomerContactInfoApnResponse>("api/contacts/apn", customerContact);
    }
}
