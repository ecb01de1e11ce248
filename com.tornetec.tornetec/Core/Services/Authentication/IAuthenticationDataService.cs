/*
 * Contract for app login and for searching a customer's authentication record by identification
 * and email, both returning an AuthenticationResponse.
 */
using com.tornetec.tornetec.Core.Model.Authentication;
using System.Threading.Tasks;

namespace com.tornetec.tornetec.Core.Services.Authentication
{
    public interface IAuthenticationDataService
    {
        Task<AuthenticationResponse>LoginAuthenticationAppAsync(AuthenticationResquest authentication);
        Task<AuthenticationResponse> SearchCustomerAuthenticationAPPAsync(string identification, string email);


    }
}
