/*
 * Lets the user choose how received money is paid out and hands that choice to the contact page.
 * On arrival it asks the server for the D2B_ACTIVE parameter to show or hide the bank-deposit
 * option. Each option's command navigates to PaymentTransferContactPage with TypePaid set to PAID
 * or D2B. The contact page uses that value to pick its progress bar and sends it as the code
 * request type.
 */
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.Parameters;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.Payment
{
    public class PaymentTransferTypePaidPageViewModel : BaseViewModel
    {
        private readonly IParametersDataService _parametersDataService;
        private bool _isVisiblebuttonD2B;

        public PaymentTransferTypePaidPageViewModel(IParametersDataService parametersDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _parametersDataService = parametersDataService;
            Title = "Recibir Dinero";
            NavigatePaymentTransferWindowCommand = new Command(async () => await NavigateContactAsync("PAID"));
            NavigatePaymentTransferDepositAccountCommand = new Command(async () => await NavigateContactAsync("D2B"));
            CancelPagePaymentTransferCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command NavigatePaymentTransferWindowCommand { get; }
        public Command NavigatePaymentTransferDepositAccountCommand { get; }
        public Command CancelPagePaymentTransferCommand { get; }

        public bool IsVisiblebuttonD2B
        {
            get => _isVisiblebuttonD2B;
            set => SetProperty(ref _isVisiblebuttonD2B, value);
        }

        /// <summary>
        /// Bank deposit is offered only while the server's D2B_ACTIVE parameter is "S".
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Any value other than S, including an empty one, hides the button; it also stays
            // hidden until the lookup returns.
            await RunBusyAsync(async () =>
                IsVisiblebuttonD2B = (await _parametersDataService.SearchParNameAPPAsync("D2B_ACTIVE")).ParValue == "S");
        }

        /// <summary>
        /// The TypePaid key and its values must match what PaymentTransferContactPageViewModel
        /// reads and compares against.
        /// </summary>
        private System.Threading.Tasks.Task NavigateContactAsync(string typePaid) =>
            NavigationService.NavigateAsync("PaymentTransferContactPage", new NavigationParameters { { "TypePaid", typePaid } });
    }
}
