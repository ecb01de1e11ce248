/*
 * Home page code-behind whose constructor only loads the page's compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            InitializeComponent();
        }
    }
}
