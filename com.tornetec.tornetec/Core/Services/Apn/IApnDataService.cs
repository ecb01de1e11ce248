/*
 * Fetches country-keyed APN data as response models: delivery services, user-interface field
 * definitions and combo dependencies.
 */
using com.tornetec.tornetec.Core.Model.Apn;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.Apn
{
    public interface IApnDataService
    {
        Task<ApnDeliveryServicesByCountryResponseModel> GetDeliveryServicesByCountry();
        /// <summary>
        /// Overload that narrows the query to one ISO country code; the parameterless form takes no
        /// country.
        /// </summary>
        Task<ApnDeliveryServicesByCountryResponseModel> GetDeliveryServicesByCountry(string IsoCountryCode);
        Task<ApnFieldsForUserInterfaceByCountryResponseModel> GetApnFieldsForUserInterfaceByCountry(string IsoCountryCode);
        /// <summary>
        /// IdToMapping adds a second key on top of the country code; the overload below takes the
        /// country alone.
        /// </summary>
        Task<ApnComboDependenciesByCountryResponseModel> GetApnComboDependenciesByCountry(string IsoCountryCode, string IdToMapping);
        Task<ApnComboDependenciesByCountryResponseModel> GetApnComboDependenciesByCountry(string IsoCountryCode);

    }

}
