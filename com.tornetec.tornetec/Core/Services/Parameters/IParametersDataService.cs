/*
 * Declares one asynchronous parameter lookup that takes a parameter name string.
 */
using com.tornetec.tornetec.Core.Model.Parameters;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.Parameters
{
    public interface IParametersDataService
    {
        Task<ParametersResponse> SearchParNameAPPAsync(string ParName);
    }
}
