/*
 * Image value returned by both promotion-image calls, held as a string.
 */
namespace com.tornetec.tornetec.Core.Model.PointsAndPromotion
{
    public class AvailablePromotionPublicityResponse
    {
        public string Image { get; set; }
    }
}
