// Stand-in for Verion (Verion.Presentation.View.UseCase.NavigationController): shows a presenter (page or popup),
// runs it and takes it away when its run ends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Verion.Presentation.View.UseCase
{
    public class NavigationController
    {
        readonly Dictionary<object, object> telas = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);

        public void Registrar<TIn, TOut>(PresentationModelBase<TIn, TOut> modelo, Presenter<TIn, TOut> presenter)
        {
            if (modelo == null)
                throw new ArgumentNullException(nameof(modelo));
            telas[modelo] = presenter ?? throw new ArgumentNullException(nameof(presenter));
        }

        public Task<TOut> RunAsync<TIn, TOut>(PresentationModelBase<TIn, TOut> modelo, TIn input, NavigationAction action)
        {
            if (modelo == null)
                throw new ArgumentNullException(nameof(modelo));
            if (!telas.TryGetValue(modelo, out object presenter) || !(presenter is Presenter<TIn, TOut> tela))
                throw new InvalidOperationException("Nenhuma tela registrada para " + modelo.GetType().Name + ".");
            return RunAsync(tela, input, action);
        }

        public async Task<TOut> RunAsync<TIn, TOut>(Presenter<TIn, TOut> presenter, TIn input, NavigationAction action)
        {
            if (presenter == null)
                throw new ArgumentNullException(nameof(presenter));

            Func<Task> remover = await MostrarAsync(presenter, action).ConfigureAwait(true);
            try
            {
                return await presenter.RunAsync(input, new PresentationExecutionContext(), CancellationToken.None).ConfigureAwait(true);
            }
            finally
            {
                await remover().ConfigureAwait(true);
            }
        }

        // Shows the presenter; returns what takes that same page away again (if it is still shown).
        static async Task<Func<Task>> MostrarAsync(object presenter, NavigationAction action)
        {
            if (presenter is PopupPage popup)
            {
                await PopupNavigation.Instance.PushAsync(popup).ConfigureAwait(true);
                return () => PopupNavigation.Instance.PopupStack.Contains(popup)
                    ? PopupNavigation.Instance.RemovePageAsync(popup)
                    : Task.CompletedTask;
            }

            if (!(presenter is Page page))
                return () => Task.CompletedTask;

            INavigation navigation = Application.Current.MainPage.Navigation;
            if (action == NavigationAction.Popup)
            {
                await navigation.PushModalAsync(page).ConfigureAwait(true);
                return () => navigation.ModalStack.LastOrDefault() == page
                    ? navigation.PopModalAsync()
                    : Task.CompletedTask;
            }

            await navigation.PushAsync(page).ConfigureAwait(true);
            return () =>
            {
                if (navigation.NavigationStack.LastOrDefault() == page)
                    return navigation.PopAsync();
                if (navigation.NavigationStack.Contains(page))
                    navigation.RemovePage(page);
                return Task.CompletedTask;
            };
        }
    }
}
