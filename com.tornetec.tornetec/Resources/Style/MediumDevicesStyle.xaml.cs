/*
 * Code-behind for a Xamarin.Forms resource dictionary whose entries come from paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Resources.Style
{
    public partial class MediumDevicesStyle : ResourceDictionary
    {
        public MediumDevicesStyle()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
