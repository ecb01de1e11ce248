/*
 * SQLite row for one contact, keyed by conId, which the caller sets because it is not
 * auto-incremented.
 */
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class AppCustomerContact
    {
        [PrimaryKey]
        public int conId { get; set; }
        public string userName { get; set; }
        public string conFName { get; set; }
        public string conLName { get; set; }
        public string conMName { get; set; }
        public string conPhone { get; set; }
        public string conEmail { get; set; }
        public string conCountry { get; set; }
        public string conStatus { get; set; }

        /// <summary>
        /// Ignore keeps this computed name out of the table. Trim only strips the outer spaces, so
        /// the names Ana, Ruiz and an empty middle part give "Ana Ruiz".
        /// </summary>
        [Ignore]
        public string LabelNames => $"{conFName} {conLName} {conMName}".Trim();
    }
}
