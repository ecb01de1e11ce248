/*
 * Body sent by the customer save and update calls; it declares no properties.
 */
namespace com.tornetec.tornetec.Core.Model.Customer
{
    public class CustomerRequest
    {
    }
}
