/*
 * Lists transaction codes of one kind, chosen by the type navigation parameter. "temp" loads the
 * temporary codes; any other value, including none, loads completed codes from the last 90 days.
 * The start date comes from the server's clock, not the phone's, and the customer's user name
 * narrows the completed list.
 */
using System.Collections.Generic;
using com.tornetec.tornetec.Core.Model.WU;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.HistoryTxs
{
    public class HistoryCodesPageViewModel : BaseViewModel
    {
        public const string TypeParameter = "type";
        public const string Temporary = "temp";
        public const string Completed = "completed";
        private const int HistoryDays = 90;

        private readonly ICodeDataService _codeDataService;
        private readonly ICustomerDataService _customerDataService;
        private List<CodeModel> _codes;

        public HistoryCodesPageViewModel(ICodeDataService codeDataService,
            ICustomerDataService customerDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _codeDataService = codeDataService;
            _customerDataService = customerDataService;
            CancelCommand = new Command(async () => await NavigationService.GoBackAsync());
        }

        public Command CancelCommand { get; }

        public List<CodeModel> Codes
        {
            get => _codes;
            set
            {
                if (SetProperty(ref _codes, value))
                    OnPropertyChanged(nameof(IsEmpty));
            }
        }

        /// <summary>
        /// False while Codes is null, so the empty-list state appears only after a load has
        /// returned no codes, not before loading or after a failure.
        /// </summary>
        public bool IsEmpty => Codes != null && Codes.Count == 0;

        /// <summary>
        /// Temporary codes are all the server holds; completed ones go back 90 days from the
        /// server's date, for the customer.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            var type = parameters.GetValue<string>(TypeParameter);
            // Set before loading so the title shows while the call runs.
            Title = type == Temporary ? "Códigos Temporales" : "Transacciones Completadas";
            await RunBusyAsync(async () =>
            {
                if (type == Temporary)
                {
                    Codes = (await _codeDataService.SearchCodesTempAPPAsync()).Codes;
                    // Leaves only the lambda; RunBusyAsync still clears IsBusy.
                    return;
                }
                // HistoryDays is subtracted from the server date, and the result is sent as
                // yyyy-MM-dd text along with the customer's user name.
                var from = (await _codeDataService.GetServerDateAsync()).Date.AddDays(-HistoryDays);
                var customer = await _customerDataService.SearchCustomerAPPAsync();
                Codes = await _codeDataService.GetAllValidCodesByDate(from.ToString("yyyy-MM-dd"), customer.UserName);
            });
        }
    }
}
