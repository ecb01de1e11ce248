using com.tornetec.tornetec.Core.Model.General;
using com.tornetec.tornetec.Core.Model.WU;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.WU
{
    public interface ICodeDataService
    {
        /// <summary>
        /// Pass the Async All Codes By Date
        /// </summary>
        Task<List<CodeModel>> GetAllValidCodesByDate(string byDate, string userName);

        /// <summary>
        /// Looks up the details of one temporary code from its code string.
        /// </summary>
        Task<CodeDetailModel> SearchTempCodeDetailsAPPAsync(string searchTempCode);

        /// <summary>
        /// The argument is a type string, not a code value.
        /// </summary>
        Task<HistoricalCodeResponse> SearchMtcnCodeAPPAsync(string type);

        /// <summary>
        /// Fetches the date as the server reports it, not the device clock.
        /// </summary>
        Task<TorneTecDateResponse> GetServerDateAsync();

        Task<ContactManager> GetAllContactAsync();

        /// <summary>
        /// The response type is nested inside CodeModel.
        /// </summary>
        Task<CodeModel.CodeTempResponse> SearchCodesTempAPPAsync();
    
    }
}
