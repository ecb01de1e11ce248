/*
 * Stores catalogs locally; besides the shared operations, it returns every catalog whose catCode
 * equals the given id, as a list that is empty when none match.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class CatalogRepository : DataBaseRepository<Catalog>, ICatalogRepository
    {
        public CatalogRepository(SQLiteAsyncConnection context) : base(context)
        {
        }

        public Task<List<Catalog>> GetByCode(string id) => Find(x => x.catCode == id);
    }
}
