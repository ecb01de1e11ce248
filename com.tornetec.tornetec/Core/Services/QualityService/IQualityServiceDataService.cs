/*
 * Declares asynchronous save and update of a quality-service record, both taking the same request
 * type and returning the same response type.
 */
using com.tornetec.tornetec.Core.Model.QualityService;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.QualityService
{
    public interface IQualityServiceDataService
    {
        Task<QualityServiceResponse> SaveQualityServiceAPPAsync(QualityServiceResquest qsRequest);
        Task<QualityServiceResponse> UpdateQualityServiceAPPAsync(QualityServiceResquest qsRequest);
    }
}
