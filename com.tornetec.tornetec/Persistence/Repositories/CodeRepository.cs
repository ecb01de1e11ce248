/*
 * Stores codes locally and adds one query for the rows whose userName matches exactly; that
 * equality on userName is the only filter applied.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class CodeRepository : DataBaseRepository<Code>, ICodeRepository
    {
        public CodeRepository(SQLiteAsyncConnection context) : base(context)
        {
        }

        public Task<List<Code>> GetAllValidCodesByUserName(string userName) => Find(x => x.userName == userName);
    }
}
