/*
 * First step of sending money: takes an amount and a destination country, asks the server for a
 * quote and starts the send request. The country list is loaded once. NextAsync validates the
 * input, gets the quote and opens the origin-data page with a new CodeSendRequest and the quote.
 * Later pages pass both along until the summary page submits the request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.Send
{
    public class MoneyTransferQuotePageViewModel : BaseViewModel
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMoneyTransferDataServices _moneyTransferDataServices;
        private decimal _amount;
        private List<ItemDb> _countries;
        private ItemDb _selectedCountry;

        public MoneyTransferQuotePageViewModel(IUnitOfWork unitOfWork,
            IMoneyTransferDataServices moneyTransferDataServices,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _unitOfWork = unitOfWork;
            _moneyTransferDataServices = moneyTransferDataServices;
            Title = "Enviar Dinero";
            NextPageMoneyTransferCommand = new Command(async () => await NextAsync());
            CancelPageMoneyTransferCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command NextPageMoneyTransferCommand { get; }
        public Command CancelPageMoneyTransferCommand { get; }

        public decimal Amount { get => _amount; set => SetProperty(ref _amount, value); }
        public List<ItemDb> Countries { get => _countries; set => SetProperty(ref _countries, value); }
        public ItemDb SelectedCountry { get => _selectedCountry; set => SetProperty(ref _selectedCountry, value); }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // The null check loads countries only on the first visit, so coming back to this page
            // keeps the list and the selected country.
            if (Countries == null)
                await RunBusyAsync(async () => Countries = await _unitOfWork.ItemDb.GetByIdOrderByItemId("COUNTRY"));
        }

        /// <summary>
        /// The server quotes the amount to the country; the flow goes on with a send request of
        /// that amount and the quote.
        /// </summary>
        private async Task NextAsync()
        {
            // Zero and negative amounts are refused before any server call.
            if (!AllFilled(("Monto mayor a 0", Amount <= 0), ("País de destino", SelectedCountry == null)))
                return;
            await RunBusyAsync(async () =>
            {
                var quote = await _moneyTransferDataServices.SendQuoteAppAsyn(new QuoteRequest { Amount = Amount, CountryCode = SelectedCountry.code });
                // IsAPN is copied from the quote into the request. Later pages read it to pick
                // their progress bar, and the summary page reads it to decide whether to load the
                // receiver's bank account.
                var request = new CodeSendRequest { Type = "SEND", Amount = Amount, CountryCode = SelectedCountry.code, IsAPN = quote.IsAPN };
                // Both the request and the quote travel in the parameters; the origin-data page
                // fills in the request, and the summary page shows the quote's amounts and
                // currencies.
                await NavigationService.NavigateAsync("MoneyTransferOriginDataPage",
                    new NavigationParameters { { "MoneyTransferRequest", request }, { "QuoteResult", quote } });
            });
        }
    }
}
