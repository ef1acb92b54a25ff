using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Presentation.View.UseCase;

using Solribex;

namespace BasicFertil.View.Avaliacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvaliarCalibracaoProduto : ContentPage, PresenterBase<AvaliarCalibracaoProdutoViewModel, Solribex.Void, Solribex.Void>
    {
        public AvaliarCalibracaoProduto()
        {
            InitializeComponent();
        }
    }
}
