/*
 * Declares saving a recovery key, an anonymous save variant, and a search with no arguments, all
 * returning RecoveryKeyResponse.
 */
using com.tornetec.tornetec.Core.Model.User;
using com.tornetec.tornetec.Core.Model.User.RecoverKey;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.User
{
    public interface IUserRecoveryKeyDataService
    {
        Task<RecoveryKeyResponse> SaveRecoveryKeyAPPAsync(RecoveryKeyRequest recoveryKey);
        Task<RecoveryKeyResponse> SearchRecoveryKeyAsync();
        Task<RecoveryKeyResponse> SaveRecoveryKeyAnonymousAPPAsync(RecoveryKeyRequest recoveryKey);
    }
}
