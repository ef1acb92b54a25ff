// Stand-in for Xamarin.Forms (Xamarin.Forms.Internals.IPlatformServices): what the platform does for the forms; here only
// quitting the application.
namespace Xamarin.Forms.Internals
{
    public interface IPlatformServices
    {
        void QuitApplication();
    }
}
