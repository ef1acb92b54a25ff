// Stand-in for Rg.Plugins.Popup (Rg.Plugins.Popup.Pages.PopupPage): a ContentPage shown above the pages, no renderer.
using System.Linq;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        // The user touched outside the popup's content: true closes the popup.
        protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

        /// <summary>
        /// Unlike the library's PopupPage, no BackgroundClicked event is raised before
        /// OnBackgroundClicked.
        /// </summary>
        public bool SendBackgroundClick()
        {
            bool fechar = OnBackgroundClicked();
            if (fechar && PopupNavigation.Instance.PopupStack.Contains(this))
                PopupNavigation.Instance.RemovePageAsync(this);
            return fechar;
        }
    }
}
