/*
 * Return type of GetServerAppVersionAsync; it declares no properties to fill.
 */
namespace com.tornetec.tornetec.Core.Model.Catalogs
{
    public class TornetecAppVersionResponse
    {
    }
}
