/*
 * Response type with no declared properties, so an instance holds nothing.
 */
namespace com.tornetec.tornetec.Core.Model
{
    public class ExistUsernameResponse
    {
    }
}
