/*
 * Generic storage for catalogs, plus a query returning the catalogs that match a code string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface ICatalogRepository : IDataBaseRepository<Catalog>
    {
        Task<List<Catalog>> GetByCode(string id);
    }
}
