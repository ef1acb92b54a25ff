// Stand-in for Rg.Plugins.Popup (Rg.Plugins.Popup.Extensions.NavigationExtension): only the namespace, which a code-behind uses.
namespace Rg.Plugins.Popup.Extensions
{
    /// <summary>
    /// Empty here, unlike the library's class, which adds PushPopupAsync and related extension
    /// methods to INavigation.
    /// </summary>
    public static class NavigationExtension
    {
    }
}
