/*
 * Page that shows a ConfiguracaoDeControle view model and acts as its presenter. It binds itself
 * to the view model it is given and hands each presentation run over to that view model.
 */
using BasicFertil.Conversor;
using BasicFertil.Core;
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Configuracao;
using System;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Void = Verion.Void;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeControle : ContentPageComEntryEdit,
        PresenterBase<ConfiguracaoDeControleViewModel, Void, Void>
    {
        /// <summary>
        /// The null-conditional lets a null view model reach the check below, instead of throwing
        /// inside the base constructor call.
        /// </summary>
        public ConfiguracaoDeControle(ConfiguracaoDeControleViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // Set before InitializeComponent so bindings declared in XAML resolve against the view
            // model when they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfiguracaoDeControleViewModel ModeloApresentacao { get; }
        public void Dispose() { }
        /// <summary>
        /// The page adds no logic of its own; result and cancellation come from the view model.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// Reports the page's own Title through the PresenterHandle interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
