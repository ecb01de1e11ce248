/*
 * Asynchronous storage contract each repository here extends for one entity class: id lookup,
 * listing, predicate queries, and add, remove and update calls returning an int.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Repositories
{
    public interface IDataBaseRepository<TEntity> where TEntity : class
    {
        Task<TEntity> Get(int id);
        Task<List<TEntity>> GetAll();
        /// <summary>
        /// Expression trees, unlike plain delegates, let an implementation inspect and translate
        /// the predicate.
        /// </summary>
        Task<List<TEntity>> Find(Expression<Func<TEntity, bool>> predicate);
        Task<TEntity> SingleOrDefault(Expression<Func<TEntity, bool>> predicate);
        Task<int> Add(TEntity entity);
        Task<int> AddRange(IEnumerable<TEntity> entities);
        Task<int> Remove(TEntity entity);
        Task<int> RemoveRange();
        Task<int> Update(TEntity entity);
    }
}
