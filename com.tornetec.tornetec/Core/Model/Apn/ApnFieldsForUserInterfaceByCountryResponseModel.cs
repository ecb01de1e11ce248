/*
 * Per-country form settings returned by GetApnFieldsForUserInterfaceByCountry, giving a label text
 * and a show flag for each of two fields.
 */
namespace com.tornetec.tornetec.Core.Model.Apn
{
    public class ApnFieldsForUserInterfaceByCountryResponseModel
    {
        public string NameBankLabel { get; set; }
        public bool ShowNameBank { get; set; }
        public string NumberCtaTarLabel { get; set; }
        public bool ShowNumberCtaTar { get; set; }
    }
}
