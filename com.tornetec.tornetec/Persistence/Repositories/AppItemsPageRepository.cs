/*
 * Gives the items-page table the shared repository operations of DataBaseRepository, with no
 * queries of its own.
 */
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class AppItemsPageRepository : DataBaseRepository<AppItemsPage>, IAppItemsPageRepository
    {
        public AppItemsPageRepository(SQLiteAsyncConnection context) : base(context)
        {
        }
    }
}
