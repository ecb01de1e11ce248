/*
 * Code-behind for a XAML-compiled page that turns off iOS accessibility scaling of named font
 * sizes before loading its layout.
 */
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.Send
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoneyTransferSummaryPage : ContentPage
    {
        public MoneyTransferSummaryPage()
        {
            // Set on Application.Current, so it applies app-wide, not just to this page.
            Xamarin.Forms.Application.Current.On<iOS>().SetEnableAccessibilityScalingForNamedFontSizes(false);
            InitializeComponent();
        }
    }
}
