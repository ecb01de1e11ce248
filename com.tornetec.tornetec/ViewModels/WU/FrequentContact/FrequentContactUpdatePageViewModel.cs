/*
 * Shows one frequent contact and lets the user edit it, delete it or view its bank data. On
 * arrival it takes the contact from the ContactData parameter and loads the COUNTRY_CURRENCY
 * catalog from local storage to preselect the contact's country. Edit mode is three flags that
 * SetEditing switches together. Saving and deleting both send the whole contact through
 * UpdateCustomerContactAPPAsync; deleting first sets conStatus to "I".
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.General;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.FrequentContact
{
    public class FrequentContactUpdatePageViewModel : BaseViewModel
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IAppCustomerContactDataService _contactDataService;
        private readonly ICustomerContactInfoApnDataService _contactInfoApnDataService;
        private AppCustomerContact _customerContactData;
        /// <summary>
        /// Starts in view mode: entries read-only, edit and delete enabled, accept hidden.
        /// </summary>
        private bool _isReadOnlyEntry = true;
        private bool _isEnabledEditDelete = true;
        private bool _isVisibleAccept;
        private List<ItemDb> _filteredCountryCurrencies;
        private ItemDb _selectedCountryCurrencies;
        private bool _isVisibleButtonApn;

        public FrequentContactUpdatePageViewModel(IUnitOfWork unitOfWork,
            IAppCustomerContactDataService contactDataService,
            ICustomerContactInfoApnDataService contactInfoApnDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _unitOfWork = unitOfWork;
            _contactDataService = contactDataService;
            _contactInfoApnDataService = contactInfoApnDataService;
            Title = "Contactos Frecuentes";
            UpdateContactCommand = new Command(() => SetEditing(true));
            UpdateCustomerContactCommand = new Command(async () => await UpdateAsync());
            DeleteContactCommand = new Command(async () => await DeleteAsync());
            DetailsCustomerContactApnCommand = new Command(async () => await ShowApnAsync());
        }

        public Command UpdateContactCommand { get; }
        public Command UpdateCustomerContactCommand { get; }
        public Command DeleteContactCommand { get; }
        public Command DetailsCustomerContactApnCommand { get; }

        public AppCustomerContact CustomerContactData { get => _customerContactData; set => SetProperty(ref _customerContactData, value); }
        public bool IsReadOnlyEntry { get => _isReadOnlyEntry; set => SetProperty(ref _isReadOnlyEntry, value); }
        public bool IsEnabledEditDelete { get => _isEnabledEditDelete; set => SetProperty(ref _isEnabledEditDelete, value); }
        public bool IsVisibleAccept { get => _isVisibleAccept; set => SetProperty(ref _isVisibleAccept, value); }
        public List<ItemDb> FilteredCountryCurrencies { get => _filteredCountryCurrencies; set => SetProperty(ref _filteredCountryCurrencies, value); }
        public ItemDb SelectedCountryCurrencies { get => _selectedCountryCurrencies; set => SetProperty(ref _selectedCountryCurrencies, value); }
        public bool IsVisibleButtonApn { get => _isVisibleButtonApn; set => SetProperty(ref _isVisibleButtonApn, value); }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Without the parameter, the page keeps whatever state it already has.
            if (!parameters.ContainsKey("ContactData"))
                return;
            CustomerContactData = parameters.GetValue<AppCustomerContact>("ContactData");
            // Comes from the local item table, so when that catalog is empty there is no country
            // to choose and the bank-data button stays hidden.
            FilteredCountryCurrencies = await _unitOfWork.ItemDb.GetByIdOrderByItemId("COUNTRY_CURRENCY");
            IsVisibleButtonApn = FilteredCountryCurrencies.Count > 0;
            // Null when no item's code equals conCountry; saving then keeps the contact's current
            // country.
            SelectedCountryCurrencies = FilteredCountryCurrencies.FirstOrDefault(c => c.code == CustomerContactData.conCountry);
        }

        /// <summary>
        /// One switch for all three flags keeps them consistent: editing true unlocks the entries,
        /// disables edit and delete, and shows accept.
        /// </summary>
        private void SetEditing(bool editing)
        {
            IsReadOnlyEntry = !editing;
            IsEnabledEditDelete = !editing;
            IsVisibleAccept = editing;
        }

        /// <summary>
        /// Names, phone and e-mail must be filled; the bank country chosen becomes the contact's.
        /// </summary>
        private async Task UpdateAsync()
        {
            var contact = CustomerContactData;
            // All five fields are required, maternal surname included. With conLName and conEmail
            // blank, the alert lists "Apellido Paterno, Correo electrónico" and nothing is sent.
            if (!AllFilled(("Nombres", string.IsNullOrWhiteSpace(contact.conFName)),
                    ("Apellido Paterno", string.IsNullOrWhiteSpace(contact.conLName)),
                    ("Apellido Materno", string.IsNullOrWhiteSpace(contact.conMName)),
                    ("Teléfono", string.IsNullOrWhiteSpace(contact.conPhone)),
                    ("Correo electrónico", string.IsNullOrWhiteSpace(contact.conEmail))))
                return;
            // Set on the bound contact before the call, so the change stays on it even if the
            // update fails.
            contact.conCountry = SelectedCountryCurrencies?.code ?? contact.conCountry;
            await RunBusyAsync(async () =>
            {
                await _contactDataService.UpdateCustomerContactAPPAsync(new CustomerContactRequest { Contact = contact });
                // Skipped when the update throws, so the form stays editable for another try.
                SetEditing(false);
                await DialogServices.ShowDialogAsync("Contactos Frecuentes", "El contacto fue actualizado.", "ACEPTAR");
            });
        }

        private async Task DeleteAsync()
        {
            // The confirmation names the contact by LabelNames; cancelling leaves the contact
            // unchanged.
            if (!await DialogServices.ConfirmAsync($"¿Desea eliminar a {CustomerContactData.LabelNames}?", "Eliminar contacto"))
                return;
            // Deleting is this status change sent as an update. It is set before the call, so if
            // the call fails the contact in memory still carries "I" while the page stays open.
            CustomerContactData.conStatus = "I";
            await RunBusyAsync(async () =>
            {
                await _contactDataService.UpdateCustomerContactAPPAsync(new CustomerContactRequest { Contact = CustomerContactData });
                // Reached only after the update succeeds.
                await NavigationService.GoBackAsync();
            });
        }

        private async Task ShowApnAsync()
        {
            await RunBusyAsync(async () =>
            {
                // Looked up by conId; an empty or null BankName means the contact has no bank
                // data.
                var account = await _contactInfoApnDataService.SearchApnByCustomerContactAsync(CustomerContactData.conId);
                DialogServices.ShowAlert("Información bancaria", string.IsNullOrEmpty(account.BankName)
                    ? "El contacto no tiene información bancaria."
                    : $"Banco: {account.BankName}. Cuenta: {account.AccountNumber}.", "ACEPTAR");
            });
        }
    }
}
