/*
 * Return type of AvailablePointsAsync; it declares no properties to fill.
 */
namespace com.tornetec.tornetec.Core.Model.PointsAndPromotion
{
    public class AvailablePointsResponse
    {
    }
}
