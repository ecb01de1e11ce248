/*
 * Declares a method that returns a local file path for a file name.
 */
namespace com.tornetec.tornetec.Core.Services.Sqlite
{
    public interface IPathService
    {
        string GetLocalFilePath(string filename);
    }
}
