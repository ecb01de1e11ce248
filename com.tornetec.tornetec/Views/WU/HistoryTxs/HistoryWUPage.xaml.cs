/*
 * Builds a compiled XAML page whose constructor turns off iOS accessibility scaling of named font
 * sizes before loading its content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;

namespace com.tornetec.tornetec.Views.WU.HistoryTxs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryWUPage : ContentPage
    {
        public HistoryWUPage()
        {
            // This is set on the application, so it affects every page, and it comes before
            // InitializeComponent so it is already in place when this page's XAML loads.
            Application.Current.On<iOS>().SetEnableAccessibilityScalingForNamedFontSizes(false);
            InitializeComponent();
        }


        
    }
}
