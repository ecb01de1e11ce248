/*
 * Return type of both GetDeliveryServicesByCountry overloads; it declares no properties.
 */
namespace com.tornetec.tornetec.Core.Model.Apn
{
    public class ApnDeliveryServicesByCountryResponseModel
    {
    }
}
