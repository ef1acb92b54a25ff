/*
 * Builds the tappable address frames for this page. Each frame takes its background from
 * "EstadosDoBotao" through the "ConverterNodo" converter and its label text from its own binding
 * context. A tap sends the command found at the given path on EnderecoDaEletronicaProdutoView,
 * with that context as the parameter, and also raises an extra event handler. The motor and cut
 * variants differ only in command path, handler and corner radius.
 */
using System;
using System.Collections.Generic;
using BasicFertil.Core.ViewModel.Informacao;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Informacao
{

    public partial class EnderecoDaEletronicaProduto :
        ContentPage, 
        PresenterBase<EnderecoDaEletronicaProdutoViewModel, Verion.Void, Verion.Void>
    {
        string PresenterHandle.Title => base.Title;

        private Frame CriarFrameDoMotor()
        {
            return CriarFrameDeEndereco("ModeloApresentacao.BtnConfiguracaoAvancadaMotor", TapProdutoEnderecoEletronica);
        }

        private Frame CriarFrameDoCorte()
        {
            var frame = CriarFrameDeEndereco("ModeloApresentacao.BtnEnderecoCorte", TapCorteEndereco);
            // The cut frame gets square corners. The motor frame keeps whatever radius its style
            // class gives.
            frame.CornerRadius = 0f;
            return frame;
        }

        private Frame CriarFrameDeEndereco(string caminhoDoComando, EventHandler aoTocar)
        {
            var frame = new Frame
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StyleClass = new List<string> { "FrameVerdeComponenteEletronica" }
            };
            frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("EstadosDoBotao", converter: ObterConversorNodo()));

            var toque = new TapGestureRecognizer();
            // The command path is resolved against EnderecoDaEletronicaProdutoView, not against
            // the frame's binding context.
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(caminhoDoComando, source: EnderecoDaEletronicaProdutoView));
            // "." passes the frame's own binding context, meaning the displayed item, as the
            // command parameter.
            toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // The Tapped handler fires on the same tap as the command.
            toque.Tapped += aoTocar;
            frame.GestureRecognizers.Add(toque);

            var rotulo = new ProportionalLabel
            {
                StyleClass = new List<string> { "FonteLabelCaixaConfiguracao" }
            };
            // The label shows the binding context itself, so the item's string form becomes the
            // text.
            rotulo.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding("."));
            frame.Content = rotulo;

            return frame;
        }

        private IValueConverter ObterConversorNodo()
        {
            // Page resources are checked first, then application resources. If the key is absent
            // in both, the application lookup throws. A non-converter value makes the cast throw.
            if (Resources != null && Resources.TryGetValue("ConverterNodo", out var recurso))
                return (IValueConverter)recurso;
            return (IValueConverter)Application.Current.Resources["ConverterNodo"];
        }
    }
}
