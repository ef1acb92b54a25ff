/*
 * Code-behind for the root presenter, which keeps its RootViewModel input and opens the product
 * list on a tap. Start stores the input in a field. ProduitsTapped later gives that stored value
 * to Resolver to build a ProduitList page, then pushes the page onto this page's navigation stack.
 */
using System;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Layout;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Void = Verion.Void;

namespace BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : PresenterBase<RootViewModel, Void, Void>
    {
        /// <summary>
        /// Set only by Start, so a tap that arrives before Start passes null to Resolve.
        /// </summary>
        private RootViewModel parentValues;

        public Root()
        {
            InitializeComponent();
            
            
        }

        protected async Task<Void> Start(RootViewModel parentValues)
        {
            this.parentValues = parentValues;

            return Void.Instance;
        }

        protected async Task ProduitsTapped(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(Resolver.Resolve<ProduitList>(parentValues));
        }
    }
}
