// Stand-in for Xamarin.Android's Mono.Android assembly: only the call the generated
// resource tables make. On a device the runtime fixes up the ids of library resources here.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
