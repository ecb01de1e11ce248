/*
 * Second step of sending money: confirms the sender's identity, phone and address data and writes
 * them into the send request. On arrival it takes the CodeSendRequest built by the quote page and
 * loads document types, phone codes and the destination country's states. It then prefills the
 * form from the customer record. Picking a state reloads that state's cities through the
 * SelectedState setter. NextAsync checks only the fields that apply, copies them into the request
 * and navigates to the beneficiary page with the same parameter set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core;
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
    public class MoneyTransferOriginDataPageViewModel : BaseViewModel
    {
        /// <summary>
        /// When the customer has a RUC, it must be exactly this many characters long and all
        /// digits.
        /// </summary>
        private const int RucLength = 13;

        private readonly IUnitOfWork _unitOfWork;
        private readonly ICustomerDataService _customerDataService;
        /// <summary>
        /// The parameters as received, passed on unchanged to the beneficiary page. _request is the
        /// MoneyTransferRequest read from them and is the object NextAsync writes into.
        /// </summary>
        private INavigationParameters _flow;
        private CodeSendRequest _request;
        /// <summary>
        /// Document types are kept unbound; the action sheet in ChooseDocumentTypeAsync lists their
        /// names.
        /// </summary>
        private List<ItemDb> _documentTypes;
        private bool _showProgressBarSend;
        private bool _showProgressBarSendApn;
        private ItemDb _selectedDocumentType;
        private string _customerIdentification;
        private bool _haveCustomerRuc;
        private string _customerRuc;
        private List<ItemDb> _countryCodesForCustomerMobile;
        private ItemDb _selectedCountyCodeForCustomerMobile;
        private string _customerMobile;
        private string _nationalityPostalCode;
        private bool _isNationalityPostalCodeVisible;
        private List<ItemDb> _states;
        private ItemDb _selectedState;
        private bool _isStateVisible;
        private List<ItemDb> _filteredCities;
        private ItemDb _selectedCity;
        private bool _isCityVisible;

        public MoneyTransferOriginDataPageViewModel(IUnitOfWork unitOfWork,
            ICustomerDataService customerDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _unitOfWork = unitOfWork;
            _customerDataService = customerDataService;
            Title = "Enviar Dinero";
            SearchDocumentsTypeCommand = new Command(async () => await ChooseDocumentTypeAsync());
            HelpPostalCodeCommand = new Command(() => DialogServices.ShowAlert("Código postal",
                "Ingrese el código postal de su domicilio en Estados Unidos.", "ACEPTAR"));
            NextPageMoneyTransferCommand = new Command(async () => await NextAsync());
            CancelPageMoneyTransferCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command SearchDocumentsTypeCommand { get; }
        public Command HelpPostalCodeCommand { get; }
        public Command NextPageMoneyTransferCommand { get; }
        public Command CancelPageMoneyTransferCommand { get; }

        public bool ShowProgressBarSend { get => _showProgressBarSend; set => SetProperty(ref _showProgressBarSend, value); }
        public bool ShowProgressBarSendApn { get => _showProgressBarSendApn; set => SetProperty(ref _showProgressBarSendApn, value); }
        public ItemDb SelectedDocumentType { get => _selectedDocumentType; set => SetProperty(ref _selectedDocumentType, value); }
        public string CustomerIdentification { get => _customerIdentification; set => SetProperty(ref _customerIdentification, value); }
        public bool HaveCustomerRuc { get => _haveCustomerRuc; set => SetProperty(ref _haveCustomerRuc, value); }
        public string CustomerRuc { get => _customerRuc; set => SetProperty(ref _customerRuc, value); }
        public List<ItemDb> CountryCodesForCustomerMobile { get => _countryCodesForCustomerMobile; set => SetProperty(ref _countryCodesForCustomerMobile, value); }
        public ItemDb SelectedCountyCodeForCustomerMobile { get => _selectedCountyCodeForCustomerMobile; set => SetProperty(ref _selectedCountyCodeForCustomerMobile, value); }
        public string CustomerMobile { get => _customerMobile; set => SetProperty(ref _customerMobile, value); }
        public string NationalityPostalCode { get => _nationalityPostalCode; set => SetProperty(ref _nationalityPostalCode, value); }
        public bool IsNationalityPostalCodeVisible { get => _isNationalityPostalCodeVisible; set => SetProperty(ref _isNationalityPostalCodeVisible, value); }
        public List<ItemDb> States { get => _states; set => SetProperty(ref _states, value); }
        public bool IsStateVisible { get => _isStateVisible; set => SetProperty(ref _isStateVisible, value); }
        public List<ItemDb> FilteredCities { get => _filteredCities; set => SetProperty(ref _filteredCities, value); }
        public ItemDb SelectedCity { get => _selectedCity; set => SetProperty(ref _selectedCity, value); }
        public bool IsCityVisible { get => _isCityVisible; set => SetProperty(ref _isCityVisible, value); }

        /// <summary>
        /// Choosing a state lists its cities in the destination country.
        /// </summary>
        public ItemDb SelectedState
        {
            get => _selectedState;
            set
            {
                // Cities reload only when the state actually changes, so picking the same state
                // again keeps the chosen city.
                if (SetProperty(ref _selectedState, value))
                    LoadCities();
            }
        }

        /// <summary>
        /// The sender's data come from the customer; states are those of the destination.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if (!parameters.ContainsKey("MoneyTransferRequest"))
                return;
            _flow = parameters;
            _request = parameters.GetValue<CodeSendRequest>("MoneyTransferRequest");
            // IsAPN was set by the quote page from the server's quote; the two bars are set as
            // opposites.
            ShowProgressBarSendApn = _request.IsAPN;
            ShowProgressBarSend = !_request.IsAPN;
            await RunBusyAsync(async () =>
            {
                _documentTypes = await _unitOfWork.ItemDb.GetByIdOrderByItemId("DOCUMENT_TYPE");
                CountryCodesForCustomerMobile = await _unitOfWork.ItemDb.GetByIdOrderByItemId("PHONE_CODE");
                // States are filtered by the request's destination country, not the customer's own
                // country. When there are none, the state and city fields stay hidden and are not
                // required.
                States = await _unitOfWork.ItemDb.GetByParentCode(_request.CountryCode, "STATE");
                IsStateVisible = States.Count > 0;
                var customer = await _customerDataService.SearchCustomerAPPAsync();
                // If the customer's document type is not in the list, the selection stays null,
                // and NextAsync reports it until the user picks one.
                SelectedDocumentType = _documentTypes.FirstOrDefault(d => d.code == customer.DocumentType);
                CustomerIdentification = customer.Identification;
                CustomerRuc = customer.Ruc;
                // An empty or null RUC turns the RUC field off, and NextAsync then neither checks
                // nor sends it.
                HaveCustomerRuc = !string.IsNullOrEmpty(customer.Ruc);
                SelectedCountyCodeForCustomerMobile = CountryCodesForCustomerMobile.FirstOrDefault(c => c.code == customer.MobileCountryCode);
                CustomerMobile = customer.Mobile;
                // The postal code is asked for only when the customer's nationality is US, which
                // matches the help text about a US home address.
                IsNationalityPostalCodeVisible = customer.Nationality == "US";
                NationalityPostalCode = customer.PostalCode;
            });
        }

        private async void LoadCities()
        {
            // The old city is dropped first, so a city from the previous state cannot be submitted
            // while the new list loads.
            SelectedCity = null;
            // A null state gives an empty list, which hides the city field; otherwise cities are
            // looked up by state code within the request's destination country.
            FilteredCities = SelectedState == null
                ? new List<ItemDb>()
                : await _unitOfWork.ItemDb.GetByCodes(SelectedState.code, "CITY", _request.CountryCode);
            IsCityVisible = FilteredCities.Count > 0;
        }

        private async Task ChooseDocumentTypeAsync()
        {
            var choice = await DialogService.DisplayActionSheetAsync("Tipo de Documento", "CANCELAR", null,
                _documentTypes.Select(d => d.name).ToArray());
            // Cancelling, or any answer that matches no name, keeps the current selection; with
            // duplicate names the first match wins.
            SelectedDocumentType = _documentTypes.FirstOrDefault(d => d.name == choice) ?? SelectedDocumentType;
        }

        /// <summary>
        /// Every field shown must be filled, the RUC with 13 digits when the customer has one.
        /// </summary>
        private async Task NextAsync()
        {
            if (!AllFilled(("Tipo de Documento", SelectedDocumentType == null),
                    ("Número de Documento", string.IsNullOrWhiteSpace(CustomerIdentification)),
                    ("RUC de 13 dígitos", HaveCustomerRuc && (CustomerRuc?.Length != RucLength || !CustomerRuc.All(char.IsDigit))),
                    ("Código de área celular", SelectedCountyCodeForCustomerMobile == null),
                    ("Celular", string.IsNullOrWhiteSpace(CustomerMobile)),
                    ("Código postal", IsNationalityPostalCodeVisible && string.IsNullOrWhiteSpace(NationalityPostalCode)),
                    ("Estado de destino", IsStateVisible && SelectedState == null),
                    ("Ciudad de destino", IsCityVisible && SelectedCity == null)))
                return;
            _request.DocumentType = SelectedDocumentType.code;
            _request.Identification = CustomerIdentification;
            // Hidden or switched-off fields are sent as null instead of stale values; for example,
            // a prefilled RUC is dropped when HaveCustomerRuc is turned off.
            _request.Ruc = HaveCustomerRuc ? CustomerRuc : null;
            _request.MobileCountryCode = SelectedCountyCodeForCustomerMobile.code;
            _request.Mobile = CustomerMobile;
            _request.PostalCode = IsNationalityPostalCodeVisible ? NationalityPostalCode : null;
            // State and city stay null when the destination has no states or cities.
            _request.StateCode = SelectedState?.code;
            _request.CityCode = SelectedCity?.code;
            // The beneficiary page reads the request back from these parameters, so the values
            // written above must be in place before this call.
            await NavigationService.NavigateAsync("MoneyTransferBeneficiaryPage", _flow);
        }
    }
}
