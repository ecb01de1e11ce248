/*
 * Code-behind for a history page; the constructor only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.WU.HistoryTxs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryCodesPage : ContentPage
    {
        public HistoryCodesPage()
        {
            InitializeComponent();
        }
    }
}
