/*
 * Reads customer contacts from the local SQLite table, adding to the shared repository operations
 * one query that sorts contacts by first name and then by last name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class AppCustomerContactRepository : DataBaseRepository<AppCustomerContact>, IAppCustomerContactRepository
    {
        public AppCustomerContactRepository(SQLiteAsyncConnection context) : base(context)
        {
        }

        public Task<List<AppCustomerContact>> GetAllContactsOrderedByName() =>
            Context.Table<AppCustomerContact>().OrderBy(x => x.conFName).ThenBy(x => x.conLName).ToListAsync();
    }
}
