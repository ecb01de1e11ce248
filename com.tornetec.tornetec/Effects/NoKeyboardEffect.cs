using Xamarin.Forms;

namespace com.tornetec.tornetec.Effects
{
    /// <summary>
    /// Keeps the soft keyboard closed on an entry that opens a chooser instead; the platform
    /// project supplies the effect.
    /// </summary>
    public class NoKeyboardEffect : RoutingEffect
    {
        public NoKeyboardEffect() : base("TorneTec.NoKeyboardEffect")
        {
        }
    }
}
