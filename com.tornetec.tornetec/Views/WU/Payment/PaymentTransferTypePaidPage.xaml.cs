/*
 * Code-behind for a page whose XAML is compiled at build time; it adds no logic.
 */
using Xamarin.Forms.Xaml;

using Xamarin.Forms;

namespace com.tornetec.tornetec.Views.WU.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentTransferTypePaidPage : ContentPage
    {
        public PaymentTransferTypePaidPage()
        {
            // Builds the XAML-defined controls, which stay null until this call.
            InitializeComponent();
        }
    }
}
