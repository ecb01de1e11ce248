/*
 * Queries codes, contacts and the server date through DataService, with every call a GET. Text
 * arguments are escaped into the path or query, so a value holding & or = cannot split the query
 * string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.General;
using com.tornetec.tornetec.Core.Model.WU;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.WU
{
    public class CodeDataService : DataService, ICodeDataService
    {
        public CodeDataService(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        /// <summary>
        /// byDate is yyyy-MM-dd; the server answers the user's completed codes from that day on.
        /// </summary>
        public Task<List<CodeModel>> GetAllValidCodesByDate(string byDate, string userName) =>
            GetAsync<List<CodeModel>>($"api/codes?byDate={Escape(byDate)}&userName={Escape(userName)}");

        /// <summary>
        /// The temp code goes into the path, while SearchCodesTempAPPAsync below lists temp codes
        /// without taking one.
        /// </summary>
        public Task<CodeDetailModel> SearchTempCodeDetailsAPPAsync(string searchTempCode) =>
            GetAsync<CodeDetailModel>($"api/codes/temp/{Escape(searchTempCode)}");

        public Task<HistoricalCodeResponse> SearchMtcnCodeAPPAsync(string type) =>
            GetAsync<HistoricalCodeResponse>($"api/codes/mtcn/{Escape(type)}");

        public Task<TorneTecDateResponse> GetServerDateAsync() => GetAsync<TorneTecDateResponse>("api/date");

        /// <summary>
        /// Uses the same api/contacts base as AppCustomerContactDataService, but passes no user
        /// name and reads the reply into ContactManager.
        /// </summary>
        public Task<ContactManager> GetAllContactAsync() => GetAsync<ContactManager>("api/contacts");

        /// <summary>
        /// Returns the nested wrapper rather than a bare list like GetAllValidCodesByDate.
        /// </summary>
        public Task<CodeModel.CodeTempResponse> SearchCodesTempAPPAsync() => GetAsync<CodeModel.CodeTempResponse>("api/codes/temp");
    }
}
