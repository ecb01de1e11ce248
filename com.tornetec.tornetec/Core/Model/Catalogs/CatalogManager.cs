/*
 * Result of SearchCatalogsAPPAsync, holding the catalogs and their items as two separate flat
 * lists.
 */
using System.Collections.Generic;
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Model.Catalogs
{
    public class CatalogManager
    {
        public List<Catalog> Catalogs { get; set; }
        public List<ItemDb> Items { get; set; }
    }
}
