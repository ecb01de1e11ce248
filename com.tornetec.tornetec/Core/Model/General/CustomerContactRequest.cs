/*
 * Wraps a single AppCustomerContact as the body of the contact save and update calls.
 */
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Model.General
{
    public class CustomerContactRequest
    {
        public AppCustomerContact Contact { get; set; }
    }
}
