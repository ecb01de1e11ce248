/*
 * Body posted by SendTempCodeAppAsyn. It carries the amount and destination country, the sender's
 * identity, name and phone, place codes, the chosen contact and the purpose and relationship
 * codes.
 */
namespace com.tornetec.tornetec.Core.Model.WU.Send
{
    public class CodeSendRequest
    {
        public string Type { get; set; }
        public decimal Amount { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// IsAPN has the same name and type as the flag in QuoteResponse.
        /// </summary>
        public bool IsAPN { get; set; }
        public string DocumentType { get; set; }
        public string Identification { get; set; }
        public string Ruc { get; set; }
        public string MobileCountryCode { get; set; }
        public string Mobile { get; set; }
        public string PostalCode { get; set; }
        public string StateCode { get; set; }
        public string CityCode { get; set; }
        /// <summary>
        /// An int, the same type as AppCustomerContact.conId.
        /// </summary>
        public int ContactId { get; set; }
        public string SenderFName { get; set; }
        public string SenderLName { get; set; }
        public string SenderMName { get; set; }
        public string PurposeCode { get; set; }
        public string RelationshipCode { get; set; }
        /// <summary>
        /// BankName and AccountNumber match the names and types in CustomerContactInfoApnResponse.
        /// </summary>
        public string BankName { get; set; }
        public string AccountNumber { get; set; }
    }
}
