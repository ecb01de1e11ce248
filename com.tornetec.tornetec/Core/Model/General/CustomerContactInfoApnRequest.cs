/*
 * Body sent by SaveApnCustomerContactInfoAsync and UpdateApnCustomerContactInfoAsync; it declares
 * no properties.
 */
namespace com.tornetec.tornetec.Core.Model.General
{
    public class CustomerContactInfoApnRequest
    {
    }
}
