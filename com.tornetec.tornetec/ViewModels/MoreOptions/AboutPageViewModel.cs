/*
 * About screen. It shows the app version and the configured back-end endpoint, and toggles a panel
 * of phone details. The toggle reads the details from Xamarin.Essentials only when the panel is
 * about to open, then flips ShowDeviceInfo and the button text together. CancelCommand goes back.
 */
using com.tornetec.tornetec.Core.Services;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.MoreOptions
{
    public class AboutPageViewModel : BaseViewModel
    {
        /// <summary>
        /// LabelInfo alternates between these two texts; it starts on ShowInfoText because the
        /// panel starts hidden.
        /// </summary>
        private const string ShowInfoText = "Ver información del dispositivo";
        private const string HideInfoText = "Ocultar información del dispositivo";

        private bool _showDeviceInfo;
        private string _labelInfo = ShowInfoText;
        private string _manufacturer;
        private string _deviceType;
        private string _device;
        private string _platform;
        private string _osVersion;
        private string _screenResolution;

        public AboutPageViewModel(IAndroidMethods androidMethods,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            Title = "Acerca de";
            Version = androidMethods.AppVersion;
            // Read once at construction, so the page shows the endpoint that was configured when
            // it was created.
            EnvironmentInfo = GlobalSettings.BaseEndpoint;
            ShowDeviceInfoCommand = new Command(ToggleDeviceInfo);
            CancelCommand = new Command(async () => await NavigationService.GoBackAsync());
        }

        public string Version { get; }
        public string EnvironmentInfo { get; }
        public Command ShowDeviceInfoCommand { get; }
        public Command CancelCommand { get; }

        public bool ShowDeviceInfo { get => _showDeviceInfo; set => SetProperty(ref _showDeviceInfo, value); }
        public string LabelInfo { get => _labelInfo; set => SetProperty(ref _labelInfo, value); }
        public string Manufacturer { get => _manufacturer; set => SetProperty(ref _manufacturer, value); }
        public string DeviceType { get => _deviceType; set => SetProperty(ref _deviceType, value); }
        public string Device { get => _device; set => SetProperty(ref _device, value); }
        public string Platform { get => _platform; set => SetProperty(ref _platform, value); }
        public string OsVersion { get => _osVersion; set => SetProperty(ref _osVersion, value); }
        public string ScreenResolution { get => _screenResolution; set => SetProperty(ref _screenResolution, value); }

        /// <summary>
        /// The details are read from the phone on each showing.
        /// </summary>
        private void ToggleDeviceInfo()
        {
            // Reads only when opening: closing hides the last values without clearing them, and
            // the next opening reads them afresh.
            if (!ShowDeviceInfo)
            {
                Manufacturer = DeviceInfo.Manufacturer;
                DeviceType = DeviceInfo.DeviceType.ToString();
                Device = DeviceInfo.Model;
                Platform = DeviceInfo.Platform.ToString();
                OsVersion = DeviceInfo.VersionString;
                var display = DeviceDisplay.MainDisplayInfo;
                // MainDisplayInfo gives sizes in pixels, so a 1080 by 2340 screen shows as "1080 x
                // 2340".
                ScreenResolution = $"{display.Width} x {display.Height}";
            }
            ShowDeviceInfo = !ShowDeviceInfo;
            // Uses the new value: after opening, the label offers to hide the panel; after
            // closing, it offers to show it.
            LabelInfo = ShowDeviceInfo ? HideInfoText : ShowInfoText;
        }
    }
}
