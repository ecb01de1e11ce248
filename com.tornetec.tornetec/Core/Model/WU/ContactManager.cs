/*
 * Return type of GetAllContactAsync; it declares no properties to fill.
 */
namespace com.tornetec.tornetec.Core.Model.WU
{
    public class ContactManager
    {
    }
}
