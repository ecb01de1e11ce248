/*
 * Amount and destination country that SendQuoteAppAsyn posts to get a quote.
 */
namespace com.tornetec.tornetec.Core.Model.WU.Send
{
    public class QuoteRequest
    {
        public decimal Amount { get; set; }
        public string CountryCode { get; set; }
    }
}
