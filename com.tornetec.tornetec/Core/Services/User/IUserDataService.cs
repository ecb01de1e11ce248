using com.tornetec.tornetec.Core.Model;
using com.tornetec.tornetec.Core.Model.User;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.User
{
    /// <summary>
    /// Remote user operations. Search goes by user name, and recovery goes by identification.
    /// </summary>
    public interface IUserDataService
    {
        /// <summary>
        /// Save User APP Async
        /// </summary>
        Task<UserResponse> SaveUserAPPAsync(UserRequest user);

        /// <summary>
        /// Update User APP Async
        /// </summary>
        Task<UserResponse> UpdateUserAPPAsync(UserRequest user);

        /// <summary>
        /// Search User APP Async
        /// </summary>
        Task<UserResponse> SearchUserAPPAsync(string userName);

        /// <summary>
        /// Pass the Async identification 
        /// </summary>
        Task<ExistUsernameResponse> SearchIdentificationAPPAsyn(string searchIdentification);
        /// <summary>
        /// Returns the same response type as the identification search.
        /// </summary>
        Task<ExistUsernameResponse> RecoverUsernameAPPAsync(ExistUsernameRequest userNameRequest);
    }
}
