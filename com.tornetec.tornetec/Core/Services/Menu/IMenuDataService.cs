/*
 * Declares one call with no arguments that fetches the menu as a MenuActivaResponse.
 */
using com.tornetec.tornetec.Core.Model.Menu;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.Menu
{
    public interface IMenuDataService
    {
        Task<MenuActivaResponse> SearchMenuTorneTecAsync();
    }
}
