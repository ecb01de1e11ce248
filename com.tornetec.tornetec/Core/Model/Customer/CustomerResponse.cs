/*
 * Customer record returned by the save, update and search calls in CustomerDataService.
 * DocumentType, Identification, Ruc, MobileCountryCode, Mobile and PostalCode also appear under
 * the same names in CodeSendRequest.
 */
namespace com.tornetec.tornetec.Core.Model.Customer
{
    public class CustomerResponse
    {
        public string UserName { get; set; }
        public string DocumentType { get; set; }
        public string Identification { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MotherLastName { get; set; }
        public string Ruc { get; set; }
        public string MobileCountryCode { get; set; }
        public string Mobile { get; set; }
        public string Nationality { get; set; }
        public string PostalCode { get; set; }
    }
}
