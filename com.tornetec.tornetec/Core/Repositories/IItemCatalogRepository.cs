/*
 * Stores catalog items and adds lookups keyed by id, code, parent code and catalog id, plus a bulk
 * save that also takes a flag.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IItemCatalogRepository : IDataBaseRepository<ItemDb>
    {
        Task<List<ItemDb>> GetById(string id);
        Task<List<ItemDb>> GetByIdOrderByItemId(string id);
        Task<List<ItemDb>> GetByParentCode(string parentCode, string catalogid);
        Task<List<ItemDb>> GetByCode(string code, string catalogid);
        /// <summary>
        /// Narrows by three keys at once, where the other lookups take one or two.
        /// </summary>
        Task<List<ItemDb>> GetByCodes(string stateCode, string catalogId, string parentCode);
        /// <summary>
        /// Takes the whole item list in one call, along with the checkIsComplete flag, and returns
        /// an int.
        /// </summary>
        Task<int> SaveBulkWithNotification(List<ItemDb> itemDbs,bool checkIsComplete);
    }

}
