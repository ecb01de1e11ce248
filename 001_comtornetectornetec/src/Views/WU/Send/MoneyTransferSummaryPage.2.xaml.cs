using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.Send
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoneyTransferSummaryPage : ContentPage
    {
        /// <summary>
        /// Parameterless so Prism's ViewModelLocator can create the page and autowire its view
        /// model.
        /// </summary>
        public MoneyTransferSummaryPage()
        {
            InitializeComponent();
        }
    }
}
