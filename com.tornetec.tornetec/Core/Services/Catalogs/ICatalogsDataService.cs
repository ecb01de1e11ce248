/*
 * Retrieves shared app data from a service: the catalog date, the catalog set, the server's app
 * version, banking fields and the main promotional image.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Catalogs;
using com.tornetec.tornetec.Core.Model.PointsAndPromotion;

namespace com.tornetec.tornetec.Core.Services.Catalogs
{
    public interface ICatalogsDataService
    {
        Task<DateResponse> GetCatalogDateAPPAsync();
        Task<CatalogManager> SearchCatalogsAPPAsync();
        Task<TornetecAppVersionResponse> GetServerAppVersionAsync();
        Task<FieldBankingResponse> SearchFieldBankingAPPAsync();
        Task<AvailablePromotionPublicityResponse> GetPromotionPublicityMainImageAsync();
    }
}
