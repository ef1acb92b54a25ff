// Stand-in for Rg.Plugins.Popup (Rg.Plugins.Popup.Enums.MoveAnimationOptions).
namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center
    }
}
