/*
 * Looks up one parameter by name with a GET to api/parameters/{name}. The name is escaped, so a
 * space becomes %20 and the name stays one segment.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Parameters;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.Parameters
{
    public class ParametersDataService : DataService, IParametersDataService
    {
        public ParametersDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        public Task<ParametersResponse> SearchParNameAPPAsync(string ParName) =>
            GetAsync<ParametersResponse>($"api/parameters/{Escape(ParName)}");
    }
}
