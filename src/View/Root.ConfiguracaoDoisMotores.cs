/*
 * Builds, in code, the page layout used when two motors are configured: a product panel and one
 * panel per motor sit side by side inside a base frame, which fills the top-left cell of the
 * returned grid. CriarTemplateConfiguracaoDoisMotores drives the build. It calls CriarBotaoMotor
 * once per motor, CriarPainelMotor to lay out each motor's readings, and CriarMoldura to frame
 * each panel. The bindings created here take the element named RootView as their explicit source,
 * so their paths resolve against that element.
 */
using System.Collections.Generic;
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage,
        Verion.Presentation.View.UseCase.PresenterBase<RootViewModel, Verion.Void, Verion.Void>,
        Verion.Presentation.View.UseCase.Presenter<Verion.Void, Verion.Void>,
        Verion.Presentation.View.UseCase.LifecycleStep<Verion.Void, Verion.Void>,
        System.IDisposable,
        Verion.Presentation.View.PresenterHandle
    {
        private Grid CriarTemplateConfiguracaoDoisMotores()
        {
            // Looked up once and passed as the explicit source of each binding built in this file.
            var rootView = this.FindByName<object>("RootView");

            // A tap both runs the bound product command with parameter "1" and raises
            // TapRootProduto, because Tapped fires alongside the command.
            var toqueProduto = new TapGestureRecognizer { CommandParameter = "1" };
            toqueProduto.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao. BtnProduto", source: rootView));
            toqueProduto.Tapped += TapRootProduto;

            var frmBtnProduto = new Frame
            {
                StyleId = "frmBtnProduto",
                CornerRadius = 5f,
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte24BoldCenter" },
                    Text = ListaTextos.ConfiguracaoRootProduto
                }
            };
            // Row 1, spanning columns 1 through 5 of the seven-column panel, so the outer columns
            // 0 and 6 stay uncovered.
            Grid.SetRow(frmBtnProduto, 1);
            Grid.SetColumn(frmBtnProduto, 1);
            Grid.SetColumnSpan(frmBtnProduto, 5);
            // The background colour follows the product button state, passed through the
            // ConverterNodoBranco resource.
            frmBtnProduto.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnProduto1",
                    converter: (IValueConverter)ObterRecurso("ConverterNodoBranco"),
                    source: rootView));
            frmBtnProduto.GestureRecognizers.Add(toqueProduto);

            // The seven column values add up to 1.000 and the row values add up to 0.985. The
            // motor panels use 0.045 instead of 0.030 for the fifth row.
            var painelProduto = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.019, 0.377, 0.019, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.030, 0.114, 0.076)
            };
            painelProduto.Children.Add(frmBtnProduto);
            painelProduto.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_dose_real.png", false));
            // {0:N2} shows two decimals with the current culture's separators; for example, 3.456
            // becomes 3.46.
            painelProduto.Children.Add(Ligado(CriarRotulo(3, 3, "Fonte24BoldCenter", null, false), "DoseAplicada", "{0:N2}"));
            painelProduto.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla, false));
            painelProduto.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_dose_teorica.png", false));
            painelProduto.Children.Add(Ligado(CriarRotulo(5, 3, "Fonte24BoldCenter", null, false), "Configuracao.DoseTeorica", "{0:N2}"));
            painelProduto.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla, false));

            // Both buttons share the BtnMotores command and the TapRootMotor handler, so the "1"
            // or "2" parameter is what tells the motors apart.
            var motor1 = CriarBotaoMotor(rootView, "1", "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1", ListaTextos.RootMotor1);
            var motor2 = CriarBotaoMotor(rootView, "2", "ModeloApresentacao.ConfiguracaoEstadoBtnMotor2", ListaTextos.RootMotor2);

            // There are three 0.294 columns for the panels and two 0.059 gaps, adding up to 1.000.
            // The frames go in columns 0, 2 and 4.
            var paineis = new Grid
            {
                ColumnDefinitions = Colunas(0.294, 0.059, 0.294, 0.059, 0.294),
                RowDefinitions = Linhas(1)
            };
            paineis.Children.Add(CriarMoldura(0, painelProduto));
            // Motor 1's panel shows the theoretical dose and motor 2's the applied dose. Both bind
            // the same RpmDoMotor path.
            paineis.Children.Add(CriarMoldura(2, CriarPainelMotor(motor1, "BasicFertil.Imagens.icone_dose_teorica.png", "Configuracao.DoseTeorica")));
            paineis.Children.Add(CriarMoldura(4, CriarPainelMotor(motor2, "BasicFertil.Imagens.icone_dose_real.png", "DoseAplicada")));

            var molduraBase = new Frame
            {
                StyleClass = new List<string> { "FrameBase" },
                Content = paineis
            };
            // Only the template's top-left cell is filled here; column 1 and row 1 stay empty in
            // this method.
            Grid.SetColumn(molduraBase, 0);

            var template = new Grid
            {
                ColumnDefinitions = Colunas(0.739, 0.261),
                RowDefinitions = Linhas(0.846, 0.154)
            };
            template.Children.Add(molduraBase);

            // The frame is built in code rather than declared by name, so it is registered in a
            // fresh name scope on the template to let name lookups from the template find it. The
            // motor buttons are not registered.
            var escopo = new NameScope();
            NameScope.SetNameScope(template, escopo);
            ((INameScope)escopo).RegisterName("frmBtnProduto", frmBtnProduto);

            return template;
        }

        private BotaoNodo CriarBotaoMotor(object rootView, string parametro, string caminhoEstado, string texto)
        {
            var botao = new BotaoNodo();
            Grid.SetRow(botao, 1);
            Grid.SetColumn(botao, 1);
            Grid.SetColumnSpan(botao, 5);
            // The pressed state comes from the motor state at caminhoEstado, converted by the
            // conversorEstadosDoBotaoParaBooleano resource.
            botao.SetBinding(BotaoNodo.ComandoProperty,
                new Binding("ModeloApresentacao.BtnMotores", source: rootView));
            botao.SetBinding(BotaoNodo.EstaPressionadoProperty,
                new Binding(caminhoEstado,
                    converter: (IValueConverter)ObterRecurso("conversorEstadosDoBotaoParaBooleano"),
                    source: rootView));
            botao.SetValue(BotaoNodo.ImagemProperty, "BasicFertil.Imagens.img_motor.png");
            botao.SetValue(BotaoNodo.ParamentroComandoProperty, parametro);
            botao.Tapped += TapRootMotor;
            botao.SetValue(BotaoNodo.TextoProperty, texto);
            return botao;
        }

        /// <summary>
        /// Uses the same seven-column layout as the product panel, and the caller's button takes
        /// row 1 across columns 1 to 5.
        /// </summary>
        private Grid CriarPainelMotor(BotaoNodo botao, string imagemDose, string dose)
        {
            var painel = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.019, 0.377, 0.019, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
            painel.Children.Add(botao);
            painel.Children.Add(CriarImagem(3, 1, imagemDose, true));
            painel.Children.Add(Ligado(CriarRotulo(3, 3, "Fonte24Bold", null, true), dose, "{0:N2}"));
            painel.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla, false));
            painel.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_giros_motor.png", true));
            // {0:N0} rounds to a whole number; for example, 1499.6 shows as 1,500 under an en-US
            // culture.
            painel.Children.Add(Ligado(CriarRotulo(5, 3, "Fonte24Bold", null, true), "RpmDoMotor", "{0:N0}"));
            painel.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm, false));
            return painel;
        }

        /// <summary>
        /// Wraps one panel in a frame styled FramePadraoProduto and places it in row 0 of the given
        /// column of the outer grid.
        /// </summary>
        private static Frame CriarMoldura(int coluna, Grid conteudo)
        {
            var moldura = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = conteudo
            };
            Grid.SetRow(moldura, 0);
            Grid.SetRowSpan(moldura, 9);
            Grid.SetColumn(moldura, coluna);
            return moldura;
        }
    }
}
