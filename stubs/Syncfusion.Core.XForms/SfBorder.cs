// Stand-in for Syncfusion's SfBorder (Syncfusion.Core.XForms, not served): a content
// view that carries its border settings; drawing them is the renderer's part.
using Xamarin.Forms;

namespace Syncfusion.XForms.Border
{
    public class SfBorder : ContentView
    {
        public Color BorderColor { get; set; }
        public double BorderWidth { get; set; }
        public double CornerRadius { get; set; }
    }
}
