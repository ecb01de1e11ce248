/*
 * Extends the generic contact repository with a query that returns all stored customer contacts
 * sorted by name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IAppCustomerContactRepository : IDataBaseRepository<AppCustomerContact>
    {
        Task<List<AppCustomerContact>> GetAllContactsOrderedByName();
    }
}
