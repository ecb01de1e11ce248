/*
 * Request type with no declared properties; an instance carries nothing.
 */
namespace com.tornetec.tornetec.Core.Model.User.RecoverKey
{
    public class RecoveryKeyRequest
    {
    }
}
