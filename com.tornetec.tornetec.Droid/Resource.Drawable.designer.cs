#pragma warning disable 1591

namespace com.tornetec.tornetec.Droid {
    
    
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
