/*
 * Serves the history menu: two commands open the same HistoryCodesPage, each passing a different
 * list type under HistoryCodesPageViewModel.TypeParameter, and a third command returns to the
 * navigation root.
 */
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.WU.HistoryTxs
{
    public class HistoryWUPageViewModel : BaseViewModel
    {
        public HistoryWUPageViewModel(IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            Title = "Historial";
            NavigateTemporaryCodesCommand = new Command(async () => await NavigateCodesAsync(HistoryCodesPageViewModel.Temporary));
            NavigateTransfersMadeCommand = new Command(async () => await NavigateCodesAsync(HistoryCodesPageViewModel.Completed));
            NavigateHomeAcceptCommand = new Command(async () => await NavigationService.GoBackToRootAsync());
        }

        public Command NavigateTemporaryCodesCommand { get; }
        public Command NavigateTransfersMadeCommand { get; }
        public Command NavigateHomeAcceptCommand { get; }

        /// <summary>
        /// Only the value under TypeParameter differs between the two list commands, Temporary or
        /// Completed; the page name and the key are the same, so the target page can tell the lists
        /// apart only by that value.
        /// </summary>
        private System.Threading.Tasks.Task NavigateCodesAsync(string type) =>
            NavigationService.NavigateAsync("HistoryCodesPage", new NavigationParameters { { HistoryCodesPageViewModel.TypeParameter, type } });
    }
}
