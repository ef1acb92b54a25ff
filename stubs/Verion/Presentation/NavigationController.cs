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

            var (mostrada, remover) = await MostrarAsync(presenter, action).ConfigureAwait(true);
            // A screen taken away by someone else (the hardware back button) ends its run with the default result,
            // unless the run has ended already (the screen closed itself and was then taken away).
            using var fechada = new CancellationTokenSource();
            bool terminada = false;
            void AoSumir(object sender, EventArgs e) => Device.BeginInvokeOnMainThread(() =>
            {
                if (!terminada && !mostrada())
                    fechada.Cancel();
            });
            var pagina = presenter as Page;
            if (pagina != null)
                pagina.Disappearing += AoSumir;
            try
            {
                return await presenter.RunAsync(input, new PresentationExecutionContext(), fechada.Token).ConfigureAwait(true);
            }
            catch (OperationCanceledException) when (fechada.IsCancellationRequested)
            {
                return default;
            }
            finally
            {
                terminada = true;
                if (pagina != null)
                    pagina.Disappearing -= AoSumir;
                if (mostrada())
                    await remover().ConfigureAwait(true);
            }
        }

        // Shows the presenter; returns whether that same page is still shown, and what takes it away.
        static async Task<(Func<bool>, Func<Task>)> MostrarAsync(object presenter, NavigationAction action)
        {
            if (presenter is PopupPage popup)
            {
                await PopupNavigation.Instance.PushAsync(popup).ConfigureAwait(true);
                return (() => PopupNavigation.Instance.PopupStack.Contains(popup), () => PopupNavigation.Instance.RemovePageAsync(popup));
            }

            if (!(presenter is Page page))
                return (() => false, () => Task.CompletedTask);

            INavigation navigation = Application.Current.MainPage.Navigation;
            if (action == NavigationAction.Popup)
            {
                await navigation.PushModalAsync(page).ConfigureAwait(true);
                return (() => navigation.ModalStack.Contains(page), () => navigation.ModalStack.LastOrDefault() == page
                    ? navigation.PopModalAsync()
                    : Task.CompletedTask);
            }

            await navigation.PushAsync(page).ConfigureAwait(true);
            return (() => navigation.NavigationStack.Contains(page), () =>
            {
                if (navigation.NavigationStack.LastOrDefault() == page)
                    return navigation.PopAsync();
                navigation.RemovePage(page);
                return Task.CompletedTask;
            });
        }
    }
}
