/*
 * Request type that declares no properties, so nothing can be set on it.
 */
namespace com.tornetec.tornetec.Core.Model.Authentication
{
    public class AuthenticationResquest
    {
    }
}
