/*
 * Generic storage for code records, plus a lookup of the codes held valid for a given user name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface ICodeRepository : IDataBaseRepository<Code>
    {
        Task<List<Code>> GetAllValidCodesByUserName(string userName);
    }
}
