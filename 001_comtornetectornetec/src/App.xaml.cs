using com.tornetec.tornetec.Core.Services.General;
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

        protected override async void OnInitialized()
        {
            InitializeComponent();
            await NavigationService.NavigateAsync("NavigationPage/AboutPage");
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<TestPage>();
            containerRegistry.RegisterForNavigation<AboutPage>();
            containerRegistry.RegisterForNavigation<PromotionImagePage>();
            containerRegistry.RegisterForNavigation<HistoryWUPage>();
            containerRegistry.RegisterForNavigation<PaymentTransferTypePaidPage>();
            containerRegistry.RegisterForNavigation<PaymentTransferContactPage>();
            containerRegistry.RegisterForNavigation<MoneyTransferOriginDataPage>();
            containerRegistry.RegisterForNavigation<MoneyTransferSummaryPage>();
            containerRegistry.RegisterForNavigation<FrequentContactUpdatePage>();

            containerRegistry.RegisterSingleton<IDialogServices, DialogServices>();
            containerRegistry.RegisterSingleton<IConnectionService, ConnectionService>();
        }
    }
}
