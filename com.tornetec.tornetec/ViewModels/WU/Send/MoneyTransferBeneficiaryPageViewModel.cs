/*
 * Third step of sending money: picks the beneficiary from the customer's saved contacts. It keeps
 * the parameters received from the origin-data page, uses the request's IsAPN flag to choose
 * between two progress bars, and loads contacts by the customer's user name. NextAsync stamps the
 * chosen contact's id on the send request and forwards the request, the quote and the contact
 * itself to the summary page.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.Send
{
    public class MoneyTransferBeneficiaryPageViewModel : BaseViewModel
    {
        private readonly ICustomerDataService _customerDataService;
        private readonly IAppCustomerContactDataService _contactDataService;
        /// <summary>
        /// The whole parameter set from the previous page, kept so NextAsync can pass the request
        /// and the quote along; it is null until a navigation carrying MoneyTransferRequest
        /// arrives.
        /// </summary>
        private INavigationParameters _flow;
        private bool _showProgressBarSend;
        private bool _showProgressBarSendApn;
        private List<AppCustomerContact> _contactList;
        private AppCustomerContact _selectedContact;

        public MoneyTransferBeneficiaryPageViewModel(ICustomerDataService customerDataService,
            IAppCustomerContactDataService contactDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _customerDataService = customerDataService;
            _contactDataService = contactDataService;
            Title = "Enviar Dinero";
            NextPageMoneyTransferCommand = new Command(async () => await NextAsync());
            CancelPageMoneyTransferCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command NextPageMoneyTransferCommand { get; }
        public Command CancelPageMoneyTransferCommand { get; }

        public bool ShowProgressBarSend { get => _showProgressBarSend; set => SetProperty(ref _showProgressBarSend, value); }
        public bool ShowProgressBarSendApn { get => _showProgressBarSendApn; set => SetProperty(ref _showProgressBarSendApn, value); }
        public List<AppCustomerContact> ContactList { get => _contactList; set => SetProperty(ref _contactList, value); }
        public AppCustomerContact SelectedContact { get => _selectedContact; set => SetProperty(ref _selectedContact, value); }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if (!parameters.ContainsKey("MoneyTransferRequest"))
                return;
            _flow = parameters;
            ShowProgressBarSendApn = parameters.GetValue<CodeSendRequest>("MoneyTransferRequest").IsAPN;
            // The two flags are set as opposites here, so exactly one progress bar shows.
            ShowProgressBarSend = !ShowProgressBarSendApn;
            await RunBusyAsync(async () =>
                ContactList = await _contactDataService.GetAllContactByUserName((await _customerDataService.SearchCustomerAPPAsync()).UserName));
        }

        private async Task NextAsync()
        {
            if (!AllFilled(("Beneficiario", SelectedContact == null)))
                return;
            // The request is read back from the stored parameters rather than kept in a field;
            // ContactId is the only value this page adds to it.
            var request = _flow.GetValue<CodeSendRequest>("MoneyTransferRequest");
            request.ContactId = SelectedContact.conId;
            // QuoteResult is forwarded as an untyped object and read back as QuoteResponse by the
            // summary page. The contact goes along too, because the summary page needs its conId
            // for the bank-account lookup and shows its data.
            await NavigationService.NavigateAsync("MoneyTransferSummaryPage", new NavigationParameters
            {
                { "MoneyTransferRequest", request },
                { "QuoteResult", _flow.GetValue<object>("QuoteResult") },
                { "ContactData", SelectedContact }
            });
        }
    }
}
