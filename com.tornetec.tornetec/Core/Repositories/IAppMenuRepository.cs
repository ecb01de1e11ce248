/*
 * Extends the generic repository for menu entries with a lookup that filters menus by a status
 * string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IAppMenuRepository : IDataBaseRepository<AppMenu>
    {
        Task<List<AppMenu>> GetMenuByStatus(string menStatus);
    }
}
