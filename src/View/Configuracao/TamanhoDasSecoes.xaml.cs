/*
 * A page that binds itself to the view model it is given and passes each run request, with its
 * input, context and cancellation token, straight to that model.
 */
using System.Threading ;
using System.Threading.Tasks ;
using BasicFertil.Core.ViewModel.Configuracao ;
using BasicFertil.Traducao ;
using Verion.Presentation.View ;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TamanhoDasSecoes : ContentPage, Verion.Presentation.View.UseCase.PresenterBase<TamanhoDasSecoesViewModel<object, object>, object, object>, PresenterHandle
    {
        public TamanhoDasSecoes(TamanhoDasSecoesViewModel<object, object> viewModel)
        {
            // Setting the binding context before InitializeComponent lets the XAML's bindings
            // resolve against the view model as soon as they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        
        public TamanhoDasSecoesViewModel<object, object> ModeloApresentacao { get; }

        public void Dispose() {
        }

        /// <summary>
        /// The view model's task is returned as is, so its result, faults and cancellation reach
        /// the caller unchanged.
        /// </summary>
        public Task<object> RunAsync(object input, PresentationExecutionContext context, CancellationToken cancellationToken = default ) {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
