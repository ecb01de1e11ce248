/*
 * Response type that declares no properties, so it can carry no data.
 */
namespace com.tornetec.tornetec.Core.Model.QualityService
{
    public class QualityServiceResponse
    {
    }
}
