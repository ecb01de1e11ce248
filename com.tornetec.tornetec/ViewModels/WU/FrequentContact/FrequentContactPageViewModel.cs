/*
 * Frequent contacts list. On each arrival it fetches the customer to learn the user name, then
 * loads that user's contacts, both inside RunBusyAsync. Choosing a contact opens
 * FrequentContactUpdatePage and passes the contact under the ContactData key. CancelCommand goes
 * back.
 */
using System.Collections.Generic;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.FrequentContact
{
    public class FrequentContactPageViewModel : BaseViewModel
    {
        private readonly ICustomerDataService _customerDataService;
        private readonly IAppCustomerContactDataService _contactDataService;
        private List<AppCustomerContact> _contactList;

        public FrequentContactPageViewModel(ICustomerDataService customerDataService,
            IAppCustomerContactDataService contactDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _customerDataService = customerDataService;
            _contactDataService = contactDataService;
            Title = "Contactos Frecuentes";
            SelectContactCommand = new Command<AppCustomerContact>(async contact =>
                await NavigationService.NavigateAsync("FrequentContactUpdatePage", new NavigationParameters { { "ContactData", contact } }));
            CancelCommand = new Command(async () => await NavigationService.GoBackAsync());
        }

        public Command<AppCustomerContact> SelectContactCommand { get; }
        public Command CancelCommand { get; }

        public List<AppCustomerContact> ContactList
        {
            get => _contactList;
            set => SetProperty(ref _contactList, value);
        }

        /// <summary>
        /// Reloaded on every arrival, so edits and deletions show on coming back.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            await RunBusyAsync(async () =>
                ContactList = await _contactDataService.GetAllContactByUserName((await _customerDataService.SearchCustomerAPPAsync()).UserName));
        }
    }
}
