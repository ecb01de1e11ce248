/*
 * SQLite row holding only an id that SQLite assigns on insert.
 */
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class AppItemsPage
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
