/*
 * Declares asynchronous search, save and update of APN data for a customer contact, and all three
 * return the same response type.
 */
using com.tornetec.tornetec.Core.Model.General;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.General
{
    public interface ICustomerContactInfoApnDataService
    {
        /// <summary>
        /// The lookup takes the contact's numeric id instead of a request object.
        /// </summary>
        Task<CustomerContactInfoApnResponse> SearchApnByCustomerContactAsync(long IdCustomerContact);
        Task<CustomerContactInfoApnResponse> SaveApnCustomerContactInfoAsync(CustomerContactInfoApnRequest customerContact);
        Task<CustomerContactInfoApnResponse> UpdateApnCustomerContactInfoAsync(CustomerContactInfoApnRequest customerContact);
    }
}
