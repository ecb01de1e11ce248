/*
 * Base for the app's view models. It holds the navigation, dialog and connection services that
 * each subclass passes in, and it tracks a busy flag. Subclasses validate input with AllFilled and
 * wrap server work in RunBusyAsync. RunBusyAsync turns IsBusy on and off and shows any failure in
 * an alert, so callers get no exception from that work.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using com.tornetec.tornetec.Core.Services.General;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;

namespace com.tornetec.tornetec.ViewModels.Base
{
    public class BaseViewModel : BindableBase, INavigationAware
    {
        private string _title;
        private bool _isBusy;

        public BaseViewModel(IConnectionService connectionService, INavigationService navigationService,
            IPageDialogService dialogService, IDialogServices dialogServices)
        {
            ConnectionService = connectionService;
            NavigationService = navigationService;
            DialogService = dialogService;
            DialogServices = dialogServices;
        }

        protected IConnectionService ConnectionService { get; }
        protected INavigationService NavigationService { get; }
        protected IPageDialogService DialogService { get; }
        protected IDialogServices DialogServices { get; }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // IsNotBusy is derived, so its change is raised only when IsBusy actually changed;
                // bindings on either property stay in step.
                if (SetProperty(ref _isBusy, value))
                    OnPropertyChanged(nameof(IsNotBusy));
            }
        }

        public bool IsNotBusy => !IsBusy;

        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Shows one alert naming the fields that are missing; true when none is.
        /// </summary>
        protected bool AllFilled(params (string Name, bool IsMissing)[] fields)
        {
            // Fields keep the order they were passed in. With Nombres filled and Teléfono and
            // Correo electrónico missing, the alert reads "Complete: Teléfono, Correo
            // electrónico."
            var missing = fields.Where(f => f.IsMissing).Select(f => f.Name).ToList();
            if (missing.Count > 0)
                DialogServices.ShowAlert("Datos incompletos", $"Complete: {string.Join(", ", missing)}.", "ACEPTAR");
            return missing.Count == 0;
        }

        /// <summary>
        /// Runs work that calls the server with IsBusy on; a failure is shown in an alert.
        /// </summary>
        protected async Task RunBusyAsync(Func<Task> work)
        {
            IsBusy = true;
            try
            {
                await work();
            }
            catch (Exception ex)
            {
                DialogServices.ShowAlert("Error", ex.Message, "ACEPTAR");
            }
            finally
            {
                // Reset in finally so that a failed call still leaves the page usable.
                IsBusy = false;
            }
        }
    }
}
