// Stand-in for Rg.Plugins.Popup (Rg.Plugins.Popup.Services.PopupNavigation): the stack of open popups, no renderer.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        static IPopupNavigation instance;

        public static IPopupNavigation Instance => instance ??= new PopupNavigationImpl();
    }

    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> pilha = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => pilha.AsReadOnly();

        /// <summary>
        /// The animate argument is ignored and the returned task is already complete, whereas the
        /// library plays the popup's animation and shows the popup through a platform renderer
        /// before its task ends.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (pilha.Contains(page))
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");

            // Parented to the application so that its resources and styles resolve.
            page.Parent = Application.Current;
            pilha.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (pilha.Count == 0)
                throw new IndexOutOfRangeException("No Page in PopupStack");
            return RemovePageAsync(pilha[pilha.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (pilha.Count > 0)
                await RemovePageAsync(pilha[pilha.Count - 1], animate).ConfigureAwait(true);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (!pilha.Contains(page))
                throw new InvalidOperationException("The page has not been pushed yet or has been removed already");

            pilha.Remove(page);
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
