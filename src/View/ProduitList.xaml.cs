/*
 * Code-behind for a presenter that takes a UserProduit as input and binds a ProduitListViewModel.
 * Start awaits Init with the same input and returns Void.Instance. Init completes at once and
 * reads nothing from its input.
 */
using System;
using System.Threading.Tasks;
using BasicFertil.Core.UseCase;
using BasicFertil.Core.ViewModel;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Factory.XamarinForms;
using Verion.Presentation.View.Home;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.View
{
    public partial class ProduitList : PresenterBase<UserProduit, Void, ProduitListViewModel>
    {
        public ProduitList()
        {
            // Builds the controls declared in the page's XAML, so it has to run before any code
            // touches them.
            InitializeComponent();
        }

        private async Task<Void> Init(UserProduit parentValues)
        {
            return await Task.FromResult(Void.Instance);
        }

        protected async Task<Void> Start(UserProduit parentValues)
        {
            await Init(parentValues);


            return Void.Instance;
        }
    }
}
