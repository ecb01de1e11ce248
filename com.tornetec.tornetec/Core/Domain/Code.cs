/*
 * SQLite row for a user's code with a status and a DateTime; its Id is assigned by SQLite on
 * insert.
 */
using System;
using SQLite;

namespace com.tornetec.tornetec.Core.Domain
{
    public class Code
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string userName { get; set; }
        public string code { get; set; }
        public string status { get; set; }
        public DateTime date { get; set; }
    }
}
