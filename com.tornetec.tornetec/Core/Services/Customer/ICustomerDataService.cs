/*
 * Customer operations against a service: save and update take a CustomerRequest, while search,
 * existence, points and promotion calls take no customer argument.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Customer;
using com.tornetec.tornetec.Core.Model.PointsAndPromotion;

namespace com.tornetec.tornetec.Core.Services.Customer
{
    public interface ICustomerDataService
    {

        Task<CustomerResponse> SaveCustomerAPPAsync(CustomerRequest customer);
        Task<CustomerResponse> UpdateCustomerAPPAsync(CustomerRequest customer);
        Task<CustomerResponse> SearchCustomerAPPAsync();
        Task<ExistCustomerResponse> ExistCustomerAPPAsync();
        /// <summary>
        /// The amount is passed as a string.
        /// </summary>
        Task<CustomerResponse> SearchCustomerTUAPPAsync(string ammount);
        Task<AvailablePointsResponse> AvailablePointsAsync();
        Task<AvailablePromotionResponse> AvailablePromotionsAsync();
        /// <summary>
        /// Selects one promotion's image by its id and an image type string.
        /// </summary>
        Task<AvailablePromotionPublicityResponse> AvailablePromotionPublicityAsync(string promoId, string typeImage);
    }
}
