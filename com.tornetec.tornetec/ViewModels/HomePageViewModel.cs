/*
 * Home screen. On its first arrival it brings the catalogs and the menu from the server into the
 * local database, then shows the stored active menu. Catalog data is replaced only when the
 * server's catalog date differs from the stored CATALOGS row. That date is written last, so a sync
 * that stops part-way runs again the next time this view model is created. Each menu entry carries
 * a page name that NavigateMenuCommand navigates to.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core;
using com.tornetec.tornetec.Core.Domain;
using com.tornetec.tornetec.Core.Services.Catalogs;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.Core.Services.Menu;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels
{
    public class HomePageViewModel : BaseViewModel
    {
        private const string CatalogsDateName = "CATALOGS";

        private readonly IUnitOfWork _unitOfWork;
        private readonly ICatalogsDataService _catalogsDataService;
        private readonly IMenuDataService _menuDataService;
        private bool _synchronized;
        private List<AppMenu> _menus;

        public HomePageViewModel(IUnitOfWork unitOfWork,
            ICatalogsDataService catalogsDataService,
            IMenuDataService menuDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _unitOfWork = unitOfWork;
            _catalogsDataService = catalogsDataService;
            _menuDataService = menuDataService;
            Title = "Inicio";
            NavigateMenuCommand = new Command<string>(async page => await NavigationService.NavigateAsync(page));
        }

        public Command<string> NavigateMenuCommand { get; }

        public List<AppMenu> Menus
        {
            get => _menus;
            set => SetProperty(ref _menus, value);
        }

        /// <summary>
        /// On the first arrival the catalogs and the menu are brought from the server; the
        /// stored menu is shown even when that fails.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Set before the work so that coming back to this page does not sync again, even when
            // the first attempt failed.
            if (_synchronized)
                return;
            _synchronized = true;
            // Both steps share one RunBusyAsync, so a catalog failure also skips the menu refresh.
            await RunBusyAsync(async () =>
            {
                await SynchronizeCatalogsAsync();
                await RefreshMenuAsync();
            });
            Menus = await _unitOfWork.Menu.GetMenuByStatus("A");
        }

        /// <summary>
        /// Catalogs and their items are replaced only when the server's catalog date differs
        /// from the stored one.
        /// </summary>
        private async Task SynchronizeCatalogsAsync()
        {
            var serverDate = (await _catalogsDataService.GetCatalogDateAPPAsync()).Date;
            var storedDate = (await _unitOfWork.CatalogDate.GetAllValidCodesByUserName(CatalogsDateName)).FirstOrDefault();
            // With no stored row the comparison is against null, so the sync runs unless the
            // server also sends no date.
            if (storedDate?.date == serverDate)
                return;
            var catalogs = await _catalogsDataService.SearchCatalogsAPPAsync();
            await _unitOfWork.Catalog.RemoveRange();
            await _unitOfWork.Catalog.AddRange(catalogs.Catalogs);
            await _unitOfWork.ItemDb.RemoveRange();
            // Passing true means that any item not stored rolls the item batch back and throws.
            // That leaves the item table empty and the catalog date unchanged.
            await _unitOfWork.ItemDb.SaveBulkWithNotification(catalogs.Items, true);
            if (storedDate == null)
                await _unitOfWork.CatalogDate.Add(new CatalogDate { name = CatalogsDateName, date = serverDate });
            else
                await _unitOfWork.CatalogDate.UpdateByField(serverDate);
        }

        /// <summary>
        /// The old menu is deleted before the new one is inserted, outside any transaction, so a
        /// failed insert leaves no stored menu.
        /// </summary>
        private async Task RefreshMenuAsync()
        {
            var menu = await _menuDataService.SearchMenuTorneTecAsync();
            await _unitOfWork.Menu.RemoveRange();
            await _unitOfWork.Menu.AddRange(menu.Menus);
        }
    }
}
