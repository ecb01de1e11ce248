/*
 * Sets up the Prism app. Pages are registered for navigation by name and services are registered
 * in the container as singletons, then the first screen opens. Prism calls RegisterTypes before
 * OnInitialized, so every page and service below is known before the first navigation asks the
 * container for them. The data services all take an IServiceRepository in their constructors,
 * which the container supplies from the registration below.
 */
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Repositories;
using com.tornetec.tornetec.Core.Services.Apn;
using com.tornetec.tornetec.Core.Services.Catalogs;
using com.tornetec.tornetec.Core.Services.Customer;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.Menu;
using com.tornetec.tornetec.Core.Services.Parameters;
using com.tornetec.tornetec.Core.Services.WU;
using com.tornetec.tornetec.Persistence;
using com.tornetec.tornetec.Persistence.Repositories;
using com.tornetec.tornetec.Views;
using com.tornetec.tornetec.Views.MoreOptions;
using com.tornetec.tornetec.Views.PointsAndPromotion;
using com.tornetec.tornetec.Views.WU.FrequentContact;
using com.tornetec.tornetec.Views.WU.HistoryTxs;
using com.tornetec.tornetec.Views.WU.Payment;
using com.tornetec.tornetec.Views.WU.Send;
using Prism;
using Prism.Ioc;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace com.tornetec.tornetec
{
    public partial class App : PrismApplication
    {
        /// <summary>
        /// The platform initializer registers the phone's own services before the app's.
        /// </summary>
        public App(IPlatformInitializer initializer) : base(initializer)
        {
        }

        /// <summary>
        /// The override has to keep the void signature, so the navigation is awaited inside it and
        /// nothing outside waits for it to finish.
        /// </summary>
        protected override async void OnInitialized()
        {
            // Loads the resources declared in App.xaml, and does so before navigating so the first
            // page can already use them.
            InitializeComponent();
            // Each path segment is a registered name. This one makes a NavigationPage the root and
            // pushes HomePage inside it, which gives HomePage a navigation bar and a back stack.
            await NavigationService.NavigateAsync("NavigationPage/HomePage");
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Without an explicit name, a page is registered under its class name, which is the
            // string NavigateAsync uses. A page left out of this list cannot be reached by name.
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<HomePage>();
            containerRegistry.RegisterForNavigation<TestPage>();
            containerRegistry.RegisterForNavigation<AboutPage>();
            containerRegistry.RegisterForNavigation<PromotionImagePage>();
            containerRegistry.RegisterForNavigation<HistoryWUPage>();
            containerRegistry.RegisterForNavigation<HistoryCodesPage>();
            containerRegistry.RegisterForNavigation<PaymentTransferTypePaidPage>();
            containerRegistry.RegisterForNavigation<PaymentTransferContactPage>();
            containerRegistry.RegisterForNavigation<MoneyTransferQuotePage>();
            containerRegistry.RegisterForNavigation<MoneyTransferOriginDataPage>();
            containerRegistry.RegisterForNavigation<MoneyTransferBeneficiaryPage>();
            containerRegistry.RegisterForNavigation<MoneyTransferSummaryPage>();
            containerRegistry.RegisterForNavigation<FrequentContactPage>();
            containerRegistry.RegisterForNavigation<FrequentContactUpdatePage>();

            // A singleton means one instance per container for the life of the app, so every view
            // model that asks for a service shares the same object.
            containerRegistry.RegisterSingleton<IServiceRepository, ServiceRepository>();
            containerRegistry.RegisterSingleton<ICatalogsDataService, CatalogsDataService>();
            containerRegistry.RegisterSingleton<ICustomerDataService, CustomerDataService>();
            containerRegistry.RegisterSingleton<IAppCustomerContactDataService, AppCustomerContactDataService>();
            containerRegistry.RegisterSingleton<ICustomerContactInfoApnDataService, CustomerContactInfoApnDataService>();
            containerRegistry.RegisterSingleton<IApnDataService, ApnDataService>();
            containerRegistry.RegisterSingleton<ICodeDataService, CodeDataService>();
            containerRegistry.RegisterSingleton<IMoneyTransferDataServices, MoneyTransferDataServices>();
            containerRegistry.RegisterSingleton<IMenuDataService, MenuDataService>();
            containerRegistry.RegisterSingleton<IParametersDataService, ParametersDataService>();
            containerRegistry.RegisterSingleton<IUnitOfWork, UnitOfWork>();
            // DialogServices needs IPageDialogService in its constructor; Prism registers that
            // service itself.
            containerRegistry.RegisterSingleton<IDialogServices, DialogServices>();
            containerRegistry.RegisterSingleton<IConnectionService, ConnectionService>();
        }
    }
}
