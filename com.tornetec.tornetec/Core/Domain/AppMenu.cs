/*
 * SQLite row for a menu entry, keyed by a caller-supplied menId, with text name, page and status.
 */
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class AppMenu
    {
        [PrimaryKey]
        public int menId { get; set; }
        public string menName { get; set; }
        public string menPage { get; set; }
        public string menStatus { get; set; }
    }
}
