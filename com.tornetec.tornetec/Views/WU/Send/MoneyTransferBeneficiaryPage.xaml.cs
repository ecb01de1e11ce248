/*
 * Code-behind for a transfer beneficiary page; the constructor only loads its XAML, compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.Send
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoneyTransferBeneficiaryPage : ContentPage
    {
        public MoneyTransferBeneficiaryPage()
        {
            InitializeComponent();
        }
    }
}
