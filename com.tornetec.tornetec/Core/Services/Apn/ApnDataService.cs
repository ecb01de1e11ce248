/*
 * Reads per-country data from the api/apn paths through DataService. Each method makes one GET and
 * turns the reply into the given model. Country codes and ids are escaped before they go into the
 * path, so a value holding a slash or a space stays a single segment.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Apn;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.Apn
{
    public class ApnDataService : DataService, IApnDataService
    {
        public ApnDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        /// <summary>
        /// With no country code this reads api/apn/delivery; the overload below adds the code as
        /// one more segment.
        /// </summary>
        public Task<ApnDeliveryServicesByCountryResponseModel> GetDeliveryServicesByCountry() =>
            GetAsync<ApnDeliveryServicesByCountryResponseModel>("api/apn/delivery");

        public Task<ApnDeliveryServicesByCountryResponseModel> GetDeliveryServicesByCountry(string IsoCountryCode) =>
            GetAsync<ApnDeliveryServicesByCountryResponseModel>($"api/apn/delivery/{Escape(IsoCountryCode)}");

        public Task<ApnFieldsForUserInterfaceByCountryResponseModel> GetApnFieldsForUserInterfaceByCountry(string IsoCountryCode) =>
            GetAsync<ApnFieldsForUserInterfaceByCountryResponseModel>($"api/apn/fields/{Escape(IsoCountryCode)}");

        /// <summary>
        /// With both arguments the path has two segments after combos; for example, country EC and
        /// id 5 give api/apn/combos/EC/5.
        /// </summary>
        public Task<ApnComboDependenciesByCountryResponseModel> GetApnComboDependenciesByCountry(string IsoCountryCode, string IdToMapping) =>
            GetAsync<ApnComboDependenciesByCountryResponseModel>($"api/apn/combos/{Escape(IsoCountryCode)}/{Escape(IdToMapping)}");

        public Task<ApnComboDependenciesByCountryResponseModel> GetApnComboDependenciesByCountry(string IsoCountryCode) =>
            GetAsync<ApnComboDependenciesByCountryResponseModel>($"api/apn/combos/{Escape(IsoCountryCode)}");
    }
}
