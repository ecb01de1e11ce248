/*
 * Code-behind for a compiled XAML page that turns off iOS accessibility scaling of named font
 * sizes, then builds its XAML layout.
 */
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace com.tornetec.tornetec.Views.PointsAndPromotion
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionImagePage : ContentPage
	{
		public PromotionImagePage()
		{
			// This runs before InitializeComponent so this page's named font sizes resolve
			// unscaled, and it sets the whole application, not just this page.
			Xamarin.Forms.Application.Current.On<iOS>().SetEnableAccessibilityScalingForNamedFontSizes(false);
            InitializeComponent();
        }
}
}
