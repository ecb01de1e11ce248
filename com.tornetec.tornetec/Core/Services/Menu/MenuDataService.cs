/*
 * One GET to api/menu through DataService, taking no arguments and returning a MenuActivaResponse
 * whose list holds AppMenu rows.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.Menu;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.Menu
{
    public class MenuDataService : DataService, IMenuDataService
    {
        public MenuDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        public Task<MenuActivaResponse> SearchMenuTorneTecAsync() => GetAsync<MenuActivaResponse>("api/menu");
    }
}
