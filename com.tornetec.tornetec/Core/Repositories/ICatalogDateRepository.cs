/*
 * Stores catalog date records, adding to the generic operations a user-name filter and an update
 * driven by a new date string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface ICatalogDateRepository : IDataBaseRepository<CatalogDate>
    {
        Task<List<CatalogDate>> GetAllValidCodesByUserName(string name);
        Task<int> UpdateByField(string newDate);
    }
}
