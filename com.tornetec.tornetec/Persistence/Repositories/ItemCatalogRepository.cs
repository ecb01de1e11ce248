/*
 * Queries stored catalog items and saves them in bulk. Every query filters by catalogId and
 * compares the given codes for equality; SaveBulkWithNotification writes a whole batch inside one
 * SQLite transaction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class ItemCatalogRepository : DataBaseRepository<ItemDb>, IItemCatalogRepository
    {
        public ItemCatalogRepository(SQLiteAsyncConnection context) : base(context)
        {
        }

        public Task<List<ItemDb>> GetById(string id) => Find(x => x.catalogId == id);

        /// <summary>
        /// Uses the same filter as GetById but sorts the rows by itemId; the contact screen lists
        /// its countries in this order.
        /// </summary>
        public Task<List<ItemDb>> GetByIdOrderByItemId(string id) =>
            Context.Table<ItemDb>().Where(x => x.catalogId == id).OrderBy(x => x.itemId).ToListAsync();

        public Task<List<ItemDb>> GetByParentCode(string parentCode, string catalogid) =>
            Find(x => x.parentCode == parentCode && x.catalogId == catalogid);

        public Task<List<ItemDb>> GetByCode(string code, string catalogid) => Find(x => x.code == code && x.catalogId == catalogid);

        public Task<List<ItemDb>> GetByCodes(string stateCode, string catalogId, string parentCode) =>
            Find(x => x.stateCode == stateCode && x.catalogId == catalogId && x.parentCode == parentCode);

        /// <summary>
        /// Inserts the items, passing over ones whose id is stored already; with checkIsComplete
        /// nothing is kept unless every item was stored.
        /// </summary>
        public async Task<int> SaveBulkWithNotification(List<ItemDb> itemDbs, bool checkIsComplete)
        {
            var stored = 0;
            await Context.RunInTransactionAsync(connection =>
            {
                // "OR IGNORE" makes a row that breaks a unique key get skipped instead of failing,
                // so stored counts only the rows actually inserted; false stops InsertAll from
                // opening its own transaction inside this one.
                stored = connection.InsertAll(itemDbs, "OR IGNORE", false);
                // Throwing inside RunInTransactionAsync rolls the transaction back, so with
                // checkIsComplete a batch of 10 in which 9 are stored leaves none of them.
                if (checkIsComplete && stored != itemDbs.Count)
                    throw new InvalidOperationException($"Solo se guardaron {stored} de {itemDbs.Count} elementos del catálogo.");
            });
            return stored;
        }
    }
}
