/*
 * One code with its type, decimal amount, currency, date and status. The nested CodeTempResponse
 * wraps a list of these for SearchCodesTempAPPAsync, whereas GetAllValidCodesByDate returns a bare
 * list.
 */
using System;
using System.Collections.Generic;

namespace com.tornetec.tornetec.Core.Model.WU
{
    public class CodeModel
    {
        public string Code { get; set; }
        public string Type { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public DateTime Date { get; set; }
        public string Status { get; set; }

        public class CodeTempResponse
        {
            public List<CodeModel> Codes { get; set; }
        }
    }
}
