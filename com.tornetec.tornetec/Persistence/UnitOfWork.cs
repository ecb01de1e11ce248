/*
 * Opens the app's local SQLite file and hands out one repository per table. All the repositories
 * share the same connection until Dispose closes it.
 */
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Repositories;
using com.tornetec.tornetec.Core.Services.Sqlite;
using com.tornetec.tornetec.Persistence.Repositories;
using SQLite;

namespace com.tornetec.tornetec.Persistence
{
    /// <summary>
    /// The local SQLite database and its repositories, over one connection.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly SQLiteAsyncConnection _context;

        public UnitOfWork(IPathService pathService)
        {
            _context = new SQLiteAsyncConnection(pathService.GetLocalFilePath("tornetec.db3"));
            // Runs synchronously before any repository exists, so tables missing from the file are
            // created before the first query; CreateTables leaves existing tables and their rows
            // in place.
            _context.GetConnection().CreateTables(CreateFlags.None, typeof(Catalog), typeof(CatalogDate), typeof(ItemDb),
                typeof(AppMenu), typeof(AppItemsPage), typeof(Code), typeof(AppCustomerContact));
            Catalog = new CatalogRepository(_context);
            CatalogDate = new CatalogDateRepository(_context);
            ItemDb = new ItemCatalogRepository(_context);
            Menu = new AppMenuRepository(_context);
            ItemsPage = new AppItemsPageRepository(_context);
            Code = new CodeRepository(_context);
            Contact = new AppCustomerContactRepository(_context);
        }

        public ICatalogRepository Catalog { get; }
        public ICatalogDateRepository CatalogDate { get; }
        public IItemCatalogRepository ItemDb { get; }
        public IAppMenuRepository Menu { get; }
        public IAppItemsPageRepository ItemsPage { get; }
        public ICodeRepository Code { get; }
        public IAppCustomerContactRepository Contact { get; }

        public void Dispose()
        {
            // Wait blocks the caller until the close finishes, because Dispose cannot be awaited.
            _context.CloseAsync().Wait();
        }
    }
}
