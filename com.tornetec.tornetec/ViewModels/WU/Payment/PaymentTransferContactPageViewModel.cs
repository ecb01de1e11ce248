/*
 * Collects the sender of money being received and requests a temporary code for it. On arrival the
 * TypePaid parameter, PAID or D2B from the type-paid page, picks which progress bar shows, and the
 * purpose list, the relationship list and the customer's saved contacts are loaded. The sender is
 * either copied from a picked saved contact or typed into a blank contact after AddContact; in
 * that second case ContactIsRecorded makes NextAsync save the contact before the code request.
 * NextAsync validates the form, builds a CodeSendRequest from the contact and both selections,
 * shows the returned code and returns to the root.
 */
using System.Collections.Generic;
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Model.General;
using com.tornetec.tornetec.Core.Model.WU.Send;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.Payment
{
    public class PaymentTransferContactPageViewModel : BaseViewModel
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly ICustomerDataService _customerDataService;
        private readonly IAppCustomerContactDataService _contactDataService;
        private readonly IMoneyTransferDataServices _moneyTransferDataServices;
        /// <summary>
        /// The payment kind received on navigation, sent as the request Type; it stays null until
        /// the page is reached with TypePaid.
        /// </summary>
        private string _typePaid;
        private bool _showProgressBarPaid;
        private bool _showProgressBarPaidD2B;
        private List<AppCustomerContact> _contactList;
        private AppCustomerContact _selectedContact;
        /// <summary>
        /// Starts as a blank contact so bindings and NextAsync's checks have an object before any
        /// selection or AddContact.
        /// </summary>
        private AppCustomerContact _customerContactData = new AppCustomerContact();
        private List<ItemDb> _purposeOfTransactionTypes;
        private ItemDb _selectedPurposeOfTransaction;
        private List<ItemDb> _relationshipSenderOrRecieverTypes;
        private ItemDb _selectedRelationshipSenderOrRecieverType;
        /// <summary>
        /// When true, NextAsync saves CustomerContactData as a contact and uses the saved copy,
        /// with the conId the save returns, for the code request.
        /// </summary>
        private bool _contactIsRecorded;

        public PaymentTransferContactPageViewModel(IUnitOfWork unitOfWork,
            ICustomerDataService customerDataService,
            IAppCustomerContactDataService contactDataService,
            IMoneyTransferDataServices moneyTransferDataServices,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _unitOfWork = unitOfWork;
            _customerDataService = customerDataService;
            _contactDataService = contactDataService;
            _moneyTransferDataServices = moneyTransferDataServices;
            Title = "Recibir Dinero";
            AddContactCommand = new Command(AddContact);
            ClearContactFieldsCommand = new Command(ClearContactFields);
            NextPagePaymentTransferCommand = new Command(async () => await NextAsync());
            CancelPagePaymentTransferCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command AddContactCommand { get; }
        public Command ClearContactFieldsCommand { get; }
        public Command NextPagePaymentTransferCommand { get; }
        public Command CancelPagePaymentTransferCommand { get; }

        public bool ShowProgressBarPaid { get => _showProgressBarPaid; set => SetProperty(ref _showProgressBarPaid, value); }
        public bool ShowProgressBarPaidD2B { get => _showProgressBarPaidD2B; set => SetProperty(ref _showProgressBarPaidD2B, value); }
        public List<AppCustomerContact> ContactList { get => _contactList; set => SetProperty(ref _contactList, value); }
        public AppCustomerContact CustomerContactData { get => _customerContactData; set => SetProperty(ref _customerContactData, value); }
        public List<ItemDb> PurposeOfTransactionTypes { get => _purposeOfTransactionTypes; set => SetProperty(ref _purposeOfTransactionTypes, value); }
        public ItemDb SelectedPurposeOfTransaction { get => _selectedPurposeOfTransaction; set => SetProperty(ref _selectedPurposeOfTransaction, value); }
        public List<ItemDb> RelationshipSenderOrRecieverTypes { get => _relationshipSenderOrRecieverTypes; set => SetProperty(ref _relationshipSenderOrRecieverTypes, value); }
        public ItemDb SelectedRelationshipSenderOrRecieverType { get => _selectedRelationshipSenderOrRecieverType; set => SetProperty(ref _selectedRelationshipSenderOrRecieverType, value); }
        public bool ContactIsRecorded { get => _contactIsRecorded; set => SetProperty(ref _contactIsRecorded, value); }

        /// <summary>
        /// A chosen frequent sender fills the names, which stay editable.
        /// </summary>
        public AppCustomerContact SelectedContact
        {
            get => _selectedContact;
            set
            {
                // Only a real change to a non-null contact replaces the form. The copy takes the
                // id and three names, so editing the form leaves the list item untouched, and
                // clearing the selection keeps whatever was typed.
                if (SetProperty(ref _selectedContact, value) && value != null)
                    CustomerContactData = new AppCustomerContact
                    {
                        conId = value.conId, conFName = value.conFName, conLName = value.conLName, conMName = value.conMName
                    };
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Navigation without TypePaid leaves the previous type, lists and flags as they were.
            if (!parameters.ContainsKey("TypePaid"))
                return;
            _typePaid = parameters.GetValue<string>("TypePaid");
            // One flag is true for PAID and the other for D2B; any other value hides both bars.
            ShowProgressBarPaid = _typePaid == "PAID";
            ShowProgressBarPaidD2B = _typePaid == "D2B";
            await RunBusyAsync(async () =>
            {
                PurposeOfTransactionTypes = await _unitOfWork.ItemDb.GetByIdOrderByItemId("PURPOSE");
                RelationshipSenderOrRecieverTypes = await _unitOfWork.ItemDb.GetByIdOrderByItemId("RELATIONSHIP");
                // Contacts are fetched by the user name on the customer record, so the customer
                // lookup has to finish first.
                var customer = await _customerDataService.SearchCustomerAPPAsync();
                ContactList = await _contactDataService.GetAllContactByUserName(customer.UserName);
            });
        }

        private void AddContact()
        {
            // Dropping the selection detaches the form from any picked contact; a null selection
            // leaves CustomerContactData alone, so the blank contact set next is what the form
            // shows.
            SelectedContact = null;
            CustomerContactData = new AppCustomerContact();
            ContactIsRecorded = true;
        }

        private void ClearContactFields()
        {
            // Keeps conId so a picked contact stays the one referenced. For example, with contact
            // 7 picked, clearing leaves conId 7 with blank names and both pickers empty.
            CustomerContactData = new AppCustomerContact { conId = CustomerContactData.conId };
            SelectedPurposeOfTransaction = null;
            SelectedRelationshipSenderOrRecieverType = null;
        }

        /// <summary>
        /// Saves a new sender when asked to, then asks the server for the temporary code and
        /// shows it before going home.
        /// </summary>
        private async System.Threading.Tasks.Task NextAsync()
        {
            var contact = CustomerContactData;
            // Each pair names a field and whether it is missing. A false result ends the step
            // before any server call, which also makes both selections non-null when their codes
            // are read below.
            if (!AllFilled(("Nombres", string.IsNullOrWhiteSpace(contact.conFName)),
                    ("Apellido Paterno", string.IsNullOrWhiteSpace(contact.conLName)),
                    ("Propósito", SelectedPurposeOfTransaction == null),
                    ("Relación con el remitente", SelectedRelationshipSenderOrRecieverType == null)))
                return;
            await RunBusyAsync(async () =>
            {
                if (ContactIsRecorded)
                {
                    // New contacts are saved with status A. The contact is then replaced by the
                    // one the save returns, so ContactId below carries that id instead of the
                    // blank form's.
                    contact.conStatus = "A";
                    contact = (await _contactDataService.SaveCustomerContactAPPAsync(new CustomerContactRequest { Contact = contact })).Contact;
                }
                // The sender names come from the form's contact, so edits made after picking a
                // saved contact are sent even though only a new contact is saved.
                var code = await _moneyTransferDataServices.SendTempCodeAppAsyn(new CodeSendRequest
                {
                    Type = _typePaid,
                    ContactId = contact.conId,
                    SenderFName = contact.conFName,
                    SenderLName = contact.conLName,
                    SenderMName = contact.conMName,
                    PurposeCode = SelectedPurposeOfTransaction.code,
                    RelationshipCode = SelectedRelationshipSenderOrRecieverType.code
                });
                // The dialog call is awaited, so the return to the root happens only after it
                // completes.
                await DialogServices.ShowDialogAsync("Código temporal", $"Su código temporal es {code.Code}", "ACEPTAR");
                await NavigationService.GoBackToRootAsync();
            });
        }
    }
}
