/*
 * Declares two asynchronous sends: one submits a temporary-code request and the other requests a
 * quote, each with its own request and response types.
 */
using com.tornetec.tornetec.Core.Model.WU;
using com.tornetec.tornetec.Core.Model.WU.Send;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.WU
{
    public interface IMoneyTransferDataServices
    {
        Task<CodeSendResponse> SendTempCodeAppAsyn(CodeSendRequest moneyTransferRequest);
        Task<QuoteResponse> SendQuoteAppAsyn(QuoteRequest moneyTransferQuoteRequest);
    }
}
