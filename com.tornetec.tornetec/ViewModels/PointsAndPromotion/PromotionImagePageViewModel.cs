/*
 * Promotions screen. Each arrival asks the server for the main promotion picture, decodes its
 * base64 text to bytes and exposes the bytes as an Image. All of this runs inside RunBusyAsync, so
 * a failed call or bad text ends in an alert.
 */
using System;
using System.IO;
using com.tornetec.tornetec.Core.Services.Catalogs;
using com.tornetec.tornetec.Core.Services.General;
using com.tornetec.tornetec.ViewModels.Base;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace com.tornetec.tornetec.ViewModels.PointsAndPromotion
{
    public class PromotionImagePageViewModel : BaseViewModel
    {
        private readonly ICatalogsDataService _catalogsDataService;
        private Image _imagePro;

        public PromotionImagePageViewModel(ICatalogsDataService catalogsDataService,
            IConnectionService connectionService,
            INavigationService navigationService, IPageDialogService dialogService, IDialogServices dialogServices) :
            base(connectionService, navigationService, dialogService, dialogServices)
        {
            _catalogsDataService = catalogsDataService;
            Title = "Promociones";
        }

        public Image ImagePro
        {
            get => _imagePro;
            set => SetProperty(ref _imagePro, value);
        }

        /// <summary>
        /// The server sends the main promotion picture as base64.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            await RunBusyAsync(async () =>
            {
                // FromBase64String throws FormatException on text that is not valid base64, and
                // RunBusyAsync shows that as the alert.
                var picture = Convert.FromBase64String((await _catalogsDataService.GetPromotionPublicityMainImageAsync()).Image);
                // The factory builds a fresh stream over the same bytes each time the source is
                // read.
                ImagePro = new Image { Source = ImageSource.FromStream(() => new MemoryStream(picture)) };
            });
        }
    }
}
