/*
 * Customer, points and promotion calls to the back end through DataService. Save and update send
 * the same CustomerRequest to the same api/customer path and differ only in POST versus PUT. Every
 * read is a GET whose path depends only on its arguments.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Customer;
using com.tornetec.tornetec.Core.Model.PointsAndPromotion;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.Customer
{
    /// <summary>
    /// The customer is the one the back end holds for the session's token.
    /// </summary>
    public class CustomerDataService : DataService, ICustomerDataService
    {
        public CustomerDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        public Task<CustomerResponse> SaveCustomerAPPAsync(CustomerRequest customer) =>
            PostAsync<CustomerRequest, CustomerResponse>("api/customer", customer);

        public Task<CustomerResponse> UpdateCustomerAPPAsync(CustomerRequest customer) =>
            PutAsync<CustomerRequest, CustomerResponse>("api/customer", customer);

        public Task<CustomerResponse> SearchCustomerAPPAsync() => GetAsync<CustomerResponse>("api/customer");

        public Task<ExistCustomerResponse> ExistCustomerAPPAsync() => GetAsync<ExistCustomerResponse>("api/customer/exists");

        /// <summary>
        /// The amount goes into the query string escaped, so "100.50" is sent as is and a space
        /// becomes %20.
        /// </summary>
        public Task<CustomerResponse> SearchCustomerTUAPPAsync(string ammount) =>
            GetAsync<CustomerResponse>($"api/customer/tu?amount={Escape(ammount)}");

        public Task<AvailablePointsResponse> AvailablePointsAsync() => GetAsync<AvailablePointsResponse>("api/points");

        public Task<AvailablePromotionResponse> AvailablePromotionsAsync() => GetAsync<AvailablePromotionResponse>("api/promotions");

        /// <summary>
        /// Both values become path segments; for example, promoId 7 and typeImage banner give
        /// api/promotions/7/image/banner.
        /// </summary>
        public Task<AvailablePromotionPublicityResponse> AvailablePromotionPublicityAsync(string promoId, string typeImage) =>
            GetAsync<AvailablePromotionPublicityResponse>($"api/promotions/{Escape(promoId)}/image/{Escape(typeImage)}");
    }
}
