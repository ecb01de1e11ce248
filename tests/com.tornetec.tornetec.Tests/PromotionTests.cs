/*
 * Checks that the promotions page shows the image the server sends, and that a failed download
 * becomes an alert without leaving the app stuck. The first test compares the bytes behind the
 * displayed image with the base64 image the server returns. The second changes the endpoint after
 * start-up, so the request made when the page opens fails.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using com.tornetec.tornetec.ViewModels.PointsAndPromotion;
using Xamarin.Forms;
using Xunit;

namespace com.tornetec.tornetec.Tests
{
    public class PromotionTests
    {
        [Fact]
        public async Task PromotionPageShowsTheServersPicture()
        {
            using var phone = new TestPhone();

            Assert.Contains("[image] (stream", phone.Tap("Promociones"));

            var source = (StreamImageSource)((PromotionImagePageViewModel)phone.CurrentPage.BindingContext).ImagePro.Source;
            var shown = new MemoryStream();
            (await source.Stream(CancellationToken.None)).CopyTo(shown);
            var served = Convert.FromBase64String((string)(await phone.ServerAsync("api/promotions/image"))["image"]);
            Assert.Equal(served, shown.ToArray());
        }

        [Fact]
        public void FailedPictureIsAnAlertAndTheAppGoesOn()
        {
            using var phone = new TestPhone();
            // Appending a path after TestPhone has started sends the promotion request to a path
            // the server does not serve. The home screen has already loaded by then.
            GlobalSettings.BaseEndpoint += "missing/";

            Assert.Contains("!! Error:", phone.Tap("Promociones"));

            phone.Do("ACEPTAR");
            Assert.StartsWith("== Inicio ==", phone.Do("back"));
        }
    }
}
