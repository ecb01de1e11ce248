// Stand-in for Prism.Forms (not served): page dialogs through the page on screen, and
// the dialog result types the app's dialog service returns.
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    internal class PageDialogService : IPageDialogService
    {
        private readonly Application _application;

        public PageDialogService(Application application)
        {
            _application = application;
        }

        private Page CurrentPage
        {
            get
            {
                var main = _application.MainPage;
                return main.Navigation.ModalStack.LastOrDefault() ?? (main as NavigationPage)?.CurrentPage ?? main;
            }
        }

        public Task DisplayAlertAsync(string title, string message, string cancelButton) =>
            CurrentPage.DisplayAlert(title, message, cancelButton);

        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton) =>
            CurrentPage.DisplayAlert(title, message, acceptButton, cancelButton);

        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons) =>
            CurrentPage.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);
    }
}

namespace Prism.Services.Dialogs
{
    public interface IDialogParameters : INavigationParameters
    {
    }

    public class DialogParameters : NavigationParameters, IDialogParameters
    {
    }

    public interface IDialogResult
    {
        IDialogParameters Parameters { get; }
        Exception Exception { get; }
    }

    public class DialogResult : IDialogResult
    {
        public IDialogParameters Parameters { get; set; } = new DialogParameters();
        public Exception Exception { get; set; }
    }
}
