/*
 * Bank name and account number for one contact. The contact's id is a long here, while
 * AppCustomerContact.conId is an int.
 */
namespace com.tornetec.tornetec.Core.Model.General
{
    public class CustomerContactInfoApnResponse
    {
        public long IdCustomerContact { get; set; }
        public string BankName { get; set; }
        public string AccountNumber { get; set; }
    }
}
