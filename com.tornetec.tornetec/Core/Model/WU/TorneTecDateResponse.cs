/*
 * Server date from GetServerDateAsync, typed as a DateTime, unlike DateResponse's string.
 */
using System;

namespace com.tornetec.tornetec.Core.Model.WU
{
    public class TorneTecDateResponse
    {
        public DateTime Date { get; set; }
    }
}
