/*
 * Quote returned by SendQuoteAppAsyn: origin and destination amounts, fee, rate and both
 * currencies. The money values are decimal, which keeps cents free of binary rounding.
 */
namespace com.tornetec.tornetec.Core.Model.WU.Send
{
    public class QuoteResponse
    {
        public string Country { get; set; }
        public string Currency { get; set; }
        public string OrigenCurrency { get; set; }
        public decimal AmountAtOrigen { get; set; }
        public decimal Fee { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal AmountAtDestination { get; set; }
        public bool IsAPN { get; set; }
    }
}
