#pragma warning disable 1591

namespace com.tornetec.tornetec.Droid {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {
        /// <summary>
        ///  The accessible R.Drawable class.
        /// </summary>
        public partial class Drawable {
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
    }
}
#pragma warning restore 1591
