/*
 * Fetches catalog data, the catalog date, the server's app version, the FieldBankingResponse and
 * the main promotion image. Each is one GET with no arguments, routed through DataService.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Catalogs;
using com.tornetec.tornetec.Core.Model.PointsAndPromotion;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.Catalogs
{
    public class CatalogsDataService : DataService, ICatalogsDataService
    {
        public CatalogsDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        /// <summary>
        /// The date arrives as text in DateResponse, while SearchCatalogsAPPAsync returns catalogs
        /// and items together in one CatalogManager.
        /// </summary>
        public Task<DateResponse> GetCatalogDateAPPAsync() => GetAsync<DateResponse>("api/catalogs/date");

        public Task<CatalogManager> SearchCatalogsAPPAsync() => GetAsync<CatalogManager>("api/catalogs");

        public Task<TornetecAppVersionResponse> GetServerAppVersionAsync() => GetAsync<TornetecAppVersionResponse>("api/catalogs/version");

        public Task<FieldBankingResponse> SearchFieldBankingAPPAsync() => GetAsync<FieldBankingResponse>("api/catalogs/fieldbanking");

        /// <summary>
        /// This call reads under api/promotions; CustomerDataService has a similar call that also
        /// takes a promotion id and an image type.
        /// </summary>
        public Task<AvailablePromotionPublicityResponse> GetPromotionPublicityMainImageAsync() =>
            GetAsync<AvailablePromotionPublicityResponse>("api/promotions/image");
    }
}
