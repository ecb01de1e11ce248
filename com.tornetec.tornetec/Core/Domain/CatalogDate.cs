/*
 * SQLite row pairing a name with a date stored as text; its Id is auto-assigned.
 */
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class CatalogDate
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string name { get; set; }
        public string date { get; set; }
    }
}
