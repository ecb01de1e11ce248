/*
 * Reports, as a plain boolean, whether an image named by a string exists.
 */
namespace com.tornetec.tornetec.Core.Services
{
    public interface IImageChecker
    {
        bool DoesImageExist(string image);
    }
}
