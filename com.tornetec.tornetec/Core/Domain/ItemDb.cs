/*
 * SQLite row for one catalog item. It points to its catalog, parent and state through text codes,
 * and its Id is supplied by the caller rather than auto-incremented.
 */
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class ItemDb
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string catalogId { get; set; }
        public int itemId { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string parentCode { get; set; }
        public string stateCode { get; set; }
    }
}
