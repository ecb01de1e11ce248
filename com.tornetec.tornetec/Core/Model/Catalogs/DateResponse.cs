/*
 * Catalog date returned by GetCatalogDateAPPAsync, kept as a string rather than a DateTime.
 */
namespace com.tornetec.tornetec.Core.Model.Catalogs
{
    public class DateResponse
    {
        public string Date { get; set; }
    }
}
