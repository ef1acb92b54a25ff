/*
 * Code-behind for a tappable top bar that acts as a back control. The constructor wires Tapped as
 * the tap handler, and Start copies the use value from its UseCaseViewModel input. On each tap,
 * use.local chooses between popping one page and returning to the root of the main page's stack,
 * so Start must run before the first tap.
 */
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Factory.XamarinForms;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;
using BasicFertil.Core.ViewModel;
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.View
{
    public partial class Topbar : PresenterBase<UseCaseViewModel, Void, Void>
    {
        public Topbar()
        {
           
            InitializeComponent();
            this.AddGestureRecognizer(GestureRecognizer.Tapped, Tapped);
        }

        protected async Task<Void> Start(UseCaseViewModel parentValues)
        {

            this.use = parentValues.use;
            return await Task.FromResult(Void.Instance);
        }

        private async void Tapped(object sender, EventArgs e)
        {
            if (use.local)
            {
                // Navigates through Application.Current.MainPage rather than this view's own
                // Navigation, so it acts on the app's top-level stack wherever the bar is hosted.
                await Application.Current.MainPage.Navigation.PopAsync();
            }
            else
            {
                await Application.Current.MainPage.Navigation.PopToRootAsync();
            }

        }
    }
}
