/*
 * A further contract over customer contacts: the generic operations plus a name-ordered listing of
 * all of them.
 */
using com.tornetec.tornetec.Core.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IContactRepository : IDataBaseRepository<AppCustomerContact>
    {
        Task<List<AppCustomerContact>> GetAllOrderedByName();
    }
}
