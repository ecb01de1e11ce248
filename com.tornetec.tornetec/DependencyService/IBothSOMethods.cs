/*
 * Declares a single operation that closes the app.
 */
namespace com.tornetec.tornetec.DependencyService
{
   public interface IBothSOMethods
    {
        void CloseApp();
    }
}
