/*
 * Last step of sending money: shows the assembled transfer and submits it for a temporary code. On
 * arrival it takes the contact, quote and send request passed from the beneficiary page, and fills
 * the sender names from the customer record. For APN transfers only, it also loads
 * country-specific labels and the contact's bank account into both the display and the request.
 * NextAsync sends the request as it now stands, shows the returned code and returns to the root.
 */
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Services.Apn;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.Send
{
    public class MoneyTransferSummaryPageViewModel : BaseViewModel
    {
        private readonly ICustomerDataService _customerDataService;
        private readonly IApnDataService _apnDataService;
        private readonly ICustomerContactInfoApnDataService _contactInfoApnDataService;
        private readonly IMoneyTransferDataServices _moneyTransferDataServices;
        private CodeSendRequest _moneyTransferRequest;
        private QuoteResponse _quoteResult;
        private AppCustomerContact _contactData;
        private string _customerName;
        private string _nameBankLabel;
        private bool _showNameBank;
        private string _nameBank;
        private string _numberCtaTarLabel;
        private bool _showNumberCtaTar;
        private string _numberCtaTar;

        public MoneyTransferSummaryPageViewModel(ICustomerDataService customerDataService,
            IApnDataService apnDataService,
            ICustomerContactInfoApnDataService contactInfoApnDataService,
            IMoneyTransferDataServices moneyTransferDataServices,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _customerDataService = customerDataService;
            _apnDataService = apnDataService;
            _contactInfoApnDataService = contactInfoApnDataService;
            _moneyTransferDataServices = moneyTransferDataServices;
            Title = "Enviar Dinero";
            NextPageMoneyTransferCommand = new Command(async () => await NextAsync());
            CancelPageMoneyTransferCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command NextPageMoneyTransferCommand { get; }
        public Command CancelPageMoneyTransferCommand { get; }

        public CodeSendRequest MoneyTransferRequest { get => _moneyTransferRequest; set => SetProperty(ref _moneyTransferRequest, value); }
        public QuoteResponse QuoteResult { get => _quoteResult; set => SetProperty(ref _quoteResult, value); }
        public AppCustomerContact ContactData { get => _contactData; set => SetProperty(ref _contactData, value); }
        public string CustomerName { get => _customerName; set => SetProperty(ref _customerName, value); }
        public string NameBankLabel { get => _nameBankLabel; set => SetProperty(ref _nameBankLabel, value); }
        public bool ShowNameBank { get => _showNameBank; set => SetProperty(ref _showNameBank, value); }
        public string NameBank { get => _nameBank; set => SetProperty(ref _nameBank, value); }
        public string NumberCtaTarLabel { get => _numberCtaTarLabel; set => SetProperty(ref _numberCtaTarLabel, value); }
        public bool ShowNumberCtaTar { get => _showNumberCtaTar; set => SetProperty(ref _showNumberCtaTar, value); }
        public string NumberCtaTar { get => _numberCtaTar; set => SetProperty(ref _numberCtaTar, value); }

        /// <summary>
        /// Computed from the request, so bindings see new values only through a change
        /// notification; with no request both flags are false.
        /// </summary>
        public bool ShowProgressBarSend => MoneyTransferRequest?.IsAPN == false;
        public bool ShowProgressBarSendApn => MoneyTransferRequest?.IsAPN == true;
        /// <summary>
        /// 5 for APN transfers and 10 otherwise, following the same IsAPN flag.
        /// </summary>
        public double SpacingValue => ShowProgressBarSendApn ? 5 : 10;
        /// <summary>
        /// Formats with two decimals in the current culture; for example, an origin amount of
        /// 1234.5 with currency USD shows 1,234.50 USD under an en-US culture. With no quote both
        /// parts are empty and only the space remains.
        /// </summary>
        public string AmountAtOrigenWithCurrency => $"{QuoteResult?.AmountAtOrigen:N2} {QuoteResult?.OrigenCurrency}";
        public string AmountAtDestinationWithCurrency => $"{QuoteResult?.AmountAtDestination:N2} {QuoteResult?.Currency}";

        /// <summary>
        /// The customer is the sender; a bank payment also shows the receiver's bank account
        /// with the labels the destination country uses.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Navigation without ContactData leaves the summary as it was.
            if (!parameters.ContainsKey("ContactData"))
                return;
            ContactData = parameters.GetValue<AppCustomerContact>("ContactData");
            QuoteResult = parameters.GetValue<QuoteResponse>("QuoteResult");
            MoneyTransferRequest = parameters.GetValue<CodeSendRequest>("MoneyTransferRequest");
            // A change with no property name tells bindings to re-read every property. This
            // refreshes the computed flags, spacing and amount strings, which have no setters of
            // their own.
            OnPropertyChanged(null);
            await RunBusyAsync(async () =>
            {
                var customer = await _customerDataService.SearchCustomerAPPAsync();
                // The three names are joined with spaces, so an empty mother's last name leaves a
                // trailing space.
                CustomerName = $"{customer.FirstName} {customer.LastName} {customer.MotherLastName}";
                // In this flow the sender is the customer, so the customer's names are written
                // into the request that NextAsync submits.
                MoneyTransferRequest.SenderFName = customer.FirstName;
                MoneyTransferRequest.SenderLName = customer.LastName;
                MoneyTransferRequest.SenderMName = customer.MotherLastName;
                // Non-APN transfers stop here, leaving the bank labels, flags and account fields
                // at their defaults.
                if (!MoneyTransferRequest.IsAPN)
                    return;
                var fields = await _apnDataService.GetApnFieldsForUserInterfaceByCountry(MoneyTransferRequest.CountryCode);
                NameBankLabel = fields.NameBankLabel;
                ShowNameBank = fields.ShowNameBank;
                NumberCtaTarLabel = fields.NumberCtaTarLabel;
                ShowNumberCtaTar = fields.ShowNumberCtaTar;
                // The account is looked up by the contact's conId, the same id the beneficiary
                // page put on the request.
                var account = await _contactInfoApnDataService.SearchApnByCustomerContactAsync(ContactData.conId);
                // Each chained assignment fills the shown value and the request field in one step,
                // so what is displayed is what is sent.
                NameBank = MoneyTransferRequest.BankName = account.BankName;
                NumberCtaTar = MoneyTransferRequest.AccountNumber = account.AccountNumber;
            });
        }

        private async Task NextAsync()
        {
            await RunBusyAsync(async () =>
            {
                // The request carries what each step added: amount, country and IsAPN from the
                // quote page, sender documents and address from the origin-data page, ContactId
                // from the beneficiary page, and names and bank data from this page.
                var code = await _moneyTransferDataServices.SendTempCodeAppAsyn(MoneyTransferRequest);
                // The code dialog is awaited, so the return to the root happens only after that
                // call completes.
                await DialogServices.ShowDialogAsync("Código temporal", $"Su código temporal es {code.Code}", "ACEPTAR");
                await NavigationService.GoBackToRootAsync();
            });
        }
    }
}
