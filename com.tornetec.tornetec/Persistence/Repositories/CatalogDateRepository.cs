/*
 * Keeps catalog dates locally: rows are looked up by their name, and a date is overwritten in
 * place.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class CatalogDateRepository : DataBaseRepository<CatalogDate>, ICatalogDateRepository
    {
        public CatalogDateRepository(SQLiteAsyncConnection context) : base(context)
        {
        }

        public Task<List<CatalogDate>> GetAllValidCodesByUserName(string name) => Find(x => x.name == name);

        /// <summary>
        /// The statement has no WHERE clause, so it sets the date on every CatalogDate row and
        /// returns how many rows changed.
        /// </summary>
        public Task<int> UpdateByField(string newDate) => Context.ExecuteAsync("UPDATE CatalogDate SET date = ?", newDate);
    }
}
