/*
 * A Xamarin.Forms page for editing one value. It keeps a title and a number-or-text mode, uses the
 * given view model as its binding context, and passes its presenter run on to that view model.
 * When it appears, it puts keyboard focus on the field inside its content presenter.
 */
using BasicFertil.Core.ViewModel.EditarDados;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.EditarDado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryEditarDados : ContentPage, PresenterBase<EntryEditarDadosViewModel<object, object>, object, object>, PresenterHandle
    {
        public EntryEditarDadosViewModel<object, object> ModeloApresentacao { get; }
        public EnumNumOuTexto NumOuTexto { get; set; }
        public string Titulo { get; set; }
        public EntryEditarDados(EntryEditarDadosViewModel<object, object> entryEditarDadosViewModel, string titulo, EnumNumOuTexto numOuTexto)
        {
            Titulo = titulo;
            NumOuTexto = numOuTexto;
            // The title, the mode and the binding context are all set before InitializeComponent,
            // so the XAML finds them as soon as the page is built.
            BindingContext = ModeloApresentacao = entryEditarDadosViewModel;
            InitializeComponent();
        }
        public static EntryEditarDados Factory(NavigationController navigationController, string titulo, EnumNumOuTexto numOuTexto)
        {
            // Both type parameters are object, so any input and result pass through untyped.
            return new EntryEditarDados(new EntryEditarDadosViewModel<object, object>(navigationController), titulo, numOuTexto);
        }

        public void Dispose()
        {
        }
        public System.Threading.Tasks.Task<object> RunAsync(object input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            // The page's result is whatever the view model's run returns.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override void OnAppearing()
        {
            // Only the first logical child of the presenter's first child is checked, and focus is
            // requested only when that element is an Entry.
            Element element = entryContentPresenter?.Children[0]?.LogicalChildren[0];
            if (element is Entry entry)
            {
                entry.Focus();
            }

            base.OnAppearing();
        }
    }
}
