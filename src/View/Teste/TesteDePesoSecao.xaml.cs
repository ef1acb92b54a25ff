/*
 * Xamarin.Forms page that binds to a view model and hands its run to it: the constructor passes
 * the view model's navigation to the base page, checks the view model, sets it as binding context,
 * then builds the XAML.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using BasicFertil.Core.ViewModel.Teste;
using Void = Verion.Void;
using Verion.Validation;

namespace BasicFertil.View.Teste {

    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class TesteDePesoSecao : ContentPageComEntryEdit, PresenterBase <TesteDePesoSecaoViewModel, Void, Void>
    {
        public TesteDePesoSecao (TesteDePesoSecaoViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, "viewModel");
            // Setting the context before InitializeComponent gives the XAML bindings their source
            // as they are created.
            BindingContext = ModeloApresentacao = viewModel;
            
            InitializeComponent ();
	    }

        public TesteDePesoSecaoViewModel ModeloApresentacao { get; }

        public void Dispose() 
        {
            
        }

        string PresenterHandle.Title => Title;
        
        /// <summary>
        /// Input, context and cancellation go to the view model unchanged.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
