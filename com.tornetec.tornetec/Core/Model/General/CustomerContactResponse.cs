/*
 * Wraps the AppCustomerContact that the contact save and update calls return.
 */
using com.tornetec.tornetec.Core.Domain;

namespace com.tornetec.tornetec.Core.Model.General
{
    public class CustomerContactResponse
    {
        public AppCustomerContact Contact { get; set; }
    }
}
