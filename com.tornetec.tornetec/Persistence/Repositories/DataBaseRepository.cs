/*
 * Generic repository over one shared SQLite connection. Each method maps straight onto one
 * sqlite-net async call and returns its task, so callers await the database work themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence.Repositories
{
    public class DataBaseRepository<TEntity> : IDataBaseRepository<TEntity> where TEntity : class, new()
    {
        protected readonly SQLiteAsyncConnection Context;

        public DataBaseRepository(SQLiteAsyncConnection context)
        {
            Context = context;
        }

        public Task<TEntity> Get(int id) => Context.FindAsync<TEntity>(id);

        public Task<List<TEntity>> GetAll() => Context.Table<TEntity>().ToListAsync();

        /// <summary>
        /// sqlite-net translates the predicate to SQL, so it may use only the members and operators
        /// that translation supports.
        /// </summary>
        public Task<List<TEntity>> Find(Expression<Func<TEntity, bool>> predicate) => Context.Table<TEntity>().Where(predicate).ToListAsync();

        /// <summary>
        /// Returns the first match, or null when there is none; several matches raise no error.
        /// </summary>
        public Task<TEntity> SingleOrDefault(Expression<Func<TEntity, bool>> predicate) =>
            Context.Table<TEntity>().Where(predicate).FirstOrDefaultAsync();

        public Task<int> Add(TEntity entity) => Context.InsertAsync(entity);

        public Task<int> AddRange(IEnumerable<TEntity> entities) => Context.InsertAllAsync(entities);

        public Task<int> Remove(TEntity entity) => Context.DeleteAsync(entity);

        /// <summary>
        /// Deletes every row of the entity's table and returns the number of rows deleted.
        /// </summary>
        public Task<int> RemoveRange() => Context.DeleteAllAsync<TEntity>();

        public Task<int> Update(TEntity entity) => Context.UpdateAsync(entity);
    }
}
