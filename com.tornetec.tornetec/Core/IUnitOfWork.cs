/*
 * Groups the app's repositories behind one disposable object, so callers reach catalogs, items,
 * menus, codes and contacts through a single owner.
 */
using System;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core
{
    public interface IUnitOfWork : IDisposable
    {
        ICatalogRepository Catalog { get; }
        ICatalogDateRepository CatalogDate { get; }
        IItemCatalogRepository ItemDb { get; }
        IAppMenuRepository Menu { get; }
        IAppItemsPageRepository ItemsPage { get; }
        ICodeRepository Code { get; }
        IAppCustomerContactRepository Contact { get; }
    }
}
