/*
 * SQLite row for a catalog, keyed by a caller-supplied catId, with a code and a name.
 */
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class Catalog
    {
        [PrimaryKey]
        public int catId { get; set; }
        public string catCode { get; set; }
        public string catName { get; set; }
    }
}
