/*
 * Posts the two transfer steps through DataService: a QuoteRequest to api/quote and a
 * CodeSendRequest to api/codes/temp, each reply turned into its response model.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Repositories;

namespace com.tornetec.tornetec.Core.Services.WU
{
    public class MoneyTransferDataServices : DataService, IMoneyTransferDataServices
    {
        public MoneyTransferDataServices(IServiceRepository serviceRepository) : base(serviceRepository)
        {
        }

        /// <summary>
        /// Both calls are POSTs, so the whole request goes as a body and nothing is escaped into
        /// the path.
        /// </summary>
        public Task<CodeSendResponse> SendTempCodeAppAsyn(CodeSendRequest moneyTransferRequest) =>
            PostAsync<CodeSendRequest, CodeSendResponse>("api/codes/temp", moneyTransferRequest);

        public Task<QuoteResponse> SendQuoteAppAsyn(QuoteRequest moneyTransferQuoteRequest) =>
            PostAsync<QuoteRequest, QuoteResponse>("api/quote", moneyTransferQuoteRequest);
    }
}
