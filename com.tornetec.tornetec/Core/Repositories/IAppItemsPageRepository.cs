/*
 * Repository for AppItemsPage rows that adds nothing to IDataBaseRepository.
 */
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IAppItemsPageRepository : IDataBaseRepository<AppItemsPage>
    {
    }
}
