/*
 * Stores menu rows locally and adds a query that returns the rows with one status, ordered by
 * menId; the home screen reads status "A" this way.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class AppMenuRepository : DataBaseRepository<AppMenu>, IAppMenuRepository
    {
        public AppMenuRepository(SQLiteAsyncConnection context) : base(context)
        {
        }

        public Task<List<AppMenu>> GetMenuByStatus(string menStatus) =>
            Context.Table<AppMenu>().Where(x => x.menStatus == menStatus).OrderBy(x => x.menId).ToListAsync();
    }
}
