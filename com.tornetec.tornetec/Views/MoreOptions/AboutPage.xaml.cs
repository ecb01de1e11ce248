/*
 * Code-behind for a Xamarin.Forms content page whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.MoreOptions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Builds the controls declared in the page's compiled XAML markup.
            InitializeComponent();
        }
    }
}
