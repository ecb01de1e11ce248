/*
 * Code-behind for a frequent-contact update page; the constructor only loads its XAML, compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.FrequentContact
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FrequentContactUpdatePage : ContentPage
    {
        public FrequentContactUpdatePage()
        {
            InitializeComponent();
        }
    }
}
