/*
 * Supplies the parameterless constructor of a partial Xamarin.Forms page that presents
 * AvaliarCalibracaoProdutoViewModel and builds its XAML-declared content.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BasicFertil.Core.ViewModel.Avaliacao;
using Verion.Presentation.View.UseCase;

using Verion;

namespace BasicFertil.View.Avaliacao
{
    public partial class AvaliarCalibracaoProduto : ContentPage, PresenterBase<AvaliarCalibracaoProdutoViewModel, Verion.Void, Verion.Void>
    {
        public AvaliarCalibracaoProduto()
        {
            // Loads the page's XAML layout; named elements from that layout stay null until this
            // call runs.
            InitializeComponent();
        }
    }
}
