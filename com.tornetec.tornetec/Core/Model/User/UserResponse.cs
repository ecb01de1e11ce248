/*
 * Response type that declares no properties and so holds no data.
 */
namespace com.tornetec.tornetec.Core.Model.User
{
    public class UserResponse
    {
    }
}
